/*
 * Defines two PowerShell cmdlets for report instances: Set-BT_ReportInstance updates existing
 * report instances, and Remove-BT_ReportInstance deletes them by ID. The set cmdlet takes DTOs
 * from the pipeline or an argument. It overwrites only the fields the caller explicitly passed and
 * converts each DTO into a service entity. All the entities go out in one UpdateRequest, and the
 * returned entities are written back as DTOs. The remove cmdlet optionally asks the host for
 * confirmation, builds one entity target per ID and sends a single DeleteRequest. Both cmdlets
 * pass the Ticket inherited from BTBaseCmdLet with each request.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using Newtonsoft.Json;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet class for the set operation.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_ReportInstance")]
    [Description("Describes an actual generated report.")]
    public class SetBTReportInstance : BTBaseCmdLet
    {
        /// <summary>
        /// Process the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // The bound array is replaced by whatever LinqUtils.CloneObject returns, and the loop
            // below edits those returned elements rather than the field as bound.
            reportinstance = LinqUtils.CloneObject(reportinstance);
            // Collects converted entities so that every DTO in this call is sent in one request
            // rather than one request per DTO.
            List<ReportInstance> entities = new List<ReportInstance>();

            // Every DTO receives the same overrides, so passing -Id with two DTOs in the array
            // gives both of them the same Id.
            foreach (ReportInstanceDTO current in reportinstance)
            {
                // Most of these fields are value types (Guid, Boolean, DateTime, Int32, enums), so
                // an unset field cannot be told apart from its default. Checking BoundParameters
                // means a call with only -Name "X" leaves IsDeleted and Created as they were in
                // the DTO instead of resetting them to false and DateTime.MinValue.
                if (MyInvocation.BoundParameters.ContainsKey("Id"))
                    current.Id = Id;

                // Only an explicitly passed -IsDeleted changes the flag; -IsDeleted:$false counts
                // as passed and sets it to false.
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                    current.IsDeleted = IsDeleted;

                if (MyInvocation.BoundParameters.ContainsKey("Created"))
                    current.Created = Created;

                if (MyInvocation.BoundParameters.ContainsKey("Updated"))
                    current.Updated = Updated;

                if (MyInvocation.BoundParameters.ContainsKey("Version"))
                    current.Version = Version;

                if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                    current.SystemUserId = SystemUserId;

                if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                    current.WorkgroupOrganizationId = WorkgroupOrganizationId;

                if (MyInvocation.BoundParameters.ContainsKey("CustomerId"))
                    current.CustomerId = CustomerId;

                if (MyInvocation.BoundParameters.ContainsKey("Name"))
                    current.Name = Name;

                if (MyInvocation.BoundParameters.ContainsKey("Category"))
                    current.Category = Category;

                // Columns replaces the whole array on the DTO; it is not merged with the existing
                // columns.
                if (MyInvocation.BoundParameters.ContainsKey("Columns"))
                    current.Columns = Columns;

                // GeneratingParameters replaces the DTO's array wholesale, like Columns and
                // ViewingParameters.
                if (MyInvocation.BoundParameters.ContainsKey("GeneratingParameters"))
                    current.GeneratingParameters = GeneratingParameters;

                if (MyInvocation.BoundParameters.ContainsKey("ViewingParameters"))
                    current.ViewingParameters = ViewingParameters;

                if (MyInvocation.BoundParameters.ContainsKey("ReadyToView"))
                    current.ReadyToView = ReadyToView;

                if (MyInvocation.BoundParameters.ContainsKey("GenerationState"))
                    current.GenerationState = GenerationState;

                if (MyInvocation.BoundParameters.ContainsKey("GeneratedOn"))
                    current.GeneratedOn = GeneratedOn;

                if (MyInvocation.BoundParameters.ContainsKey("StartAt"))
                    current.StartAt = StartAt;

                if (MyInvocation.BoundParameters.ContainsKey("EndAt"))
                    current.EndAt = EndAt;

                if (MyInvocation.BoundParameters.ContainsKey("Expires"))
                    current.Expires = Expires;

                // AccessLevel is copied like any other field if passed; no check here compares it
                // with the update being made.
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                    current.AccessLevel = AccessLevel;

                // The explicit cast throws InvalidCastException if CreateInternalObject returns
                // something other than a ReportInstance, and this happens before any request is
                // sent.
                entities.Add((ReportInstance)current.CreateInternalObject());
            }

            // A single update carries all entities of this invocation together with the session
            // Ticket from the base cmdlet.
            UpdateRequest request = new UpdateRequest
            {
                Ticket = Ticket,
                Entities = entities.ToArray()
            };

            // The generic ExecuteRequest result is cast to UpdateResponse; a response of another
            // type would throw InvalidCastException here.
            UpdateResponse response = (UpdateResponse)base.ExecuteRequest(request);
            // The entities returned by the service are wrapped back into DTOs, so the output
            // reflects what the service returned, not the values that were sent.
            List<ReportInstanceDTO> items = new List<ReportInstanceDTO>();

            // Each returned ReportInstance becomes a new ReportInstanceDTO, in the order of
            // response.Entities.
            foreach (ReportInstance entity in response.Entities)
                items.Add(new ReportInstanceDTO(entity));

            // With enumerateCollection set to true, each DTO is written to the pipeline
            // separately, so a following command receives ReportInstanceDTO items rather than a
            // single array.
            WriteObject(items.ToArray(), true);
        }

        #region Cmdlet Parameters
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public ReportInstanceDTO[] reportinstance;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public System.Boolean IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public System.DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public System.DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public System.Int32 Version;

        /// <summary>
        /// ID of the system user who created this instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this instance.")]
        public System.Guid SystemUserId;

        /// <summary>
        /// Organization ID of the workgroup who owns this instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup who owns this instance.")]
        public System.Guid WorkgroupOrganizationId;

        /// <summary>
        /// The customer Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The customer Id.")]
        public System.Guid CustomerId;

        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public System.String Name;

        /// <summary>
        /// Report category.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report category.")]
        public ManagementProxy.ManagementService.ReportCategory Category;

        /// <summary>
        /// Report columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report columns.")]
        public ManagementProxy.ManagementService.ReportColumn[] Columns;

        /// <summary>
        /// Defines a set of parameters that can be provided when creating report instance. 
        ///             These parameters will be used to generate report data.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Defines a set of parameters that can be provided when creating report instance. 
            These parameters will be used to generate report data.")]
        public ManagementProxy.ManagementService.ReportParameter[] GeneratingParameters;

        /// <summary>
        /// Defines a set of parameters that can be provided when viewing report instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Defines a set of parameters that can be provided when viewing report instance.")]
        public ManagementProxy.ManagementService.ReportParameter[] ViewingParameters;

        /// <summary>
        /// Ready to view.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Ready to view.")]
        public System.Boolean ReadyToView;

        /// <summary>
        /// Report generation state.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report generation state.")]
        public ManagementProxy.ManagementService.ReportGenerationState GenerationState;

        /// <summary>
        /// Generated on.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Generated on.")]
        public System.DateTime GeneratedOn;

        /// <summary>
        /// Start date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Start date.")]
        public System.DateTime StartAt;

        /// <summary>
        /// End date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "End date.")]
        public System.DateTime EndAt;

        /// <summary>
        /// Expiration date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Expiration date.")]
        public System.DateTime Expires;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        #endregion
    }

    /// <summary>
    /// Cmdlet class for the remove operation.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_ReportInstance")]
    [Description("Describes an actual generated report.")]
    public class RemoveBTReportInstance : BTBaseCmdLet
    {
        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        /// Process the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Without -Force the host is asked before anything is deleted; with -Force the prompt
            // is skipped entirely.
            if (Force.IsPresent == false)
            {
                // The ampersand marks Y as the hotkey for this choice.
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                // The order matters: PromptForChoice returns the index of the picked choice, so
                // Yes is 0 and No is 1.
                System.Collections.ObjectModel.Collection<ChoiceDescription> choices = new System.Collections.ObjectModel.Collection<ChoiceDescription> { yes, no };

                // The default choice is index 1 (No). Pressing Enter therefore returns 1, which is
                // not 0, so the method exits without building or sending any request. Only an
                // explicit Yes continues.
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ReportInstance object?", choices, 1) != 0)
                    return;
            }

            // One target is built per ID, so all IDs of this invocation are deleted in a single
            // request.
            List<ManagementProxy.ManagementService.EntityTarget> entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();

            // IDs are used as given; a Guid repeated in the array produces two identical targets.
            foreach (System.Guid entityId in this.Id)
            {
                // Each target pairs an ID with an entity name, which tells the service which kind
                // of entity the ID refers to.
                ManagementProxy.ManagementService.EntityTarget entityTarget = new ManagementProxy.ManagementService.EntityTarget();
                // The Guid from the loop is copied into the target as is.
                entityTarget.Id = entityId;
                // typeof(ReportInstance).Name yields the simple type name "ReportInstance" without
                // its namespace.
                entityTarget.EntityName = typeof(ReportInstance).Name;
                // Targets keep the order in which the IDs were passed.
                entityTargets.Add(entityTarget);
            }

            // The delete request uses the same Ticket as the update path in SetBTReportInstance.
            ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest
            {
                Ticket = Ticket,
                EntityTargets = entityTargets.ToArray()
            };

            // The response is discarded, so this cmdlet writes nothing to the pipeline; any
            // failure shows up only through ExecuteRequest.
            ExecuteRequest(request);
        }

        #region Cmdlet Parameters
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public System.Guid[] Id;
        #endregion
    }

}
