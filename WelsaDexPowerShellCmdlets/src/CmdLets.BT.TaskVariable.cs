using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using Newtonsoft.Json;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet class for the add operation.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_TaskVariable")]
    [Description("Describes an instance of a variable used for an .")]
    public class AddBTTaskVariable : BTBaseCmdLet
    {
        /// <summary>
        /// Process the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Starts from a new, empty record, so any field not given here keeps the record's
            // default and the service receives it as is.
            TaskVariableDTO entity = new TaskVariableDTO();
            // Only parameters the user typed are copied. A value-type field left unset would
            // otherwise send an empty Guid, zero, false or DateTime.MinValue as if it had been
            // given on purpose.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
                entity.Id = Id;

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                entity.IsDeleted = IsDeleted;

            if (MyInvocation.BoundParameters.ContainsKey("Created"))
                entity.Created = Created;

            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
                entity.Updated = Updated;

            if (MyInvocation.BoundParameters.ContainsKey("Version"))
                entity.Version = Version;

            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                entity.SystemUserId = SystemUserId;

            if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                entity.OrganizationId = OrganizationId;

            if (MyInvocation.BoundParameters.ContainsKey("Name"))
                entity.Name = Name;

            // The Id and the matching navigation object are copied on their own, so both may be
            // sent, and they may not agree with each other.
            if (MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId"))
                entity.OfferingInstanceId = OfferingInstanceId;

            if (MyInvocation.BoundParameters.ContainsKey("OfferingInstance"))
                entity.OfferingInstance = OfferingInstance;

            if (MyInvocation.BoundParameters.ContainsKey("SourceTaskInstanceId"))
                entity.SourceTaskInstanceId = SourceTaskInstanceId;

            if (MyInvocation.BoundParameters.ContainsKey("SourceTaskInstance"))
                entity.SourceTaskInstance = SourceTaskInstance;

            // SourceDataId is a string, not a Guid, so it is passed to the service unchanged with
            // no format check here.
            if (MyInvocation.BoundParameters.ContainsKey("SourceDataName"))
                entity.SourceDataName = SourceDataName;

            if (MyInvocation.BoundParameters.ContainsKey("SourceDataId"))
                entity.SourceDataId = SourceDataId;

            if (MyInvocation.BoundParameters.ContainsKey("Class"))
                entity.Class = Class;

            if (MyInvocation.BoundParameters.ContainsKey("BusinessType"))
                entity.BusinessType = BusinessType;

            if (MyInvocation.BoundParameters.ContainsKey("VariableType"))
                entity.VariableType = VariableType;

            if (MyInvocation.BoundParameters.ContainsKey("Cardinality"))
                entity.Cardinality = Cardinality;

            if (MyInvocation.BoundParameters.ContainsKey("AvailableProperties"))
                entity.AvailableProperties = AvailableProperties;

            if (MyInvocation.BoundParameters.ContainsKey("Filters"))
                entity.Filters = Filters;

            if (MyInvocation.BoundParameters.ContainsKey("DefaultInputValues"))
                entity.DefaultInputValues = DefaultInputValues;

            // Because presence is tested, -IsRequired:$false is sent explicitly, and leaving the
            // switch out leaves the record's default in place.
            if (MyInvocation.BoundParameters.ContainsKey("IsRequired"))
                entity.IsRequired = IsRequired;

            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                entity.AccessLevel = AccessLevel;

            // Sends exactly one new record per call; this command takes no pipeline input, so it
            // creates nothing in bulk.
            CreateRequest request = new CreateRequest
            {
                Ticket = Ticket,
                Entities = new Entity[] { (TaskVariable)entity.CreateInternalObject() }
            };

            // Single throws if the service returns zero records or more than one. The cast with as
            // gives null if the record is not a TaskVariable, and that null is then handed to the
            // DTO constructor.
            TaskVariable response = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as TaskVariable;

            // Writes one record; with true it would be unrolled only if the value could be
            // enumerated.
            WriteObject(new TaskVariableDTO(response), true);
        }

        #region Cmdlet Parameters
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
        /// The ID of system user this task was created by.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of system user this task was created by.")]
        public System.Guid SystemUserId;

        /// <summary>
        /// ID of the organization representing the customer for which this task is for.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task is for.")]
        public System.Guid OrganizationId;

        /// <summary>
        /// The name of this variable.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The name of this variable.")]
        public System.String Name;

        /// <summary>
        /// The ID of the  to which this variable belongs.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the  to which this variable belongs.")]
        public System.Guid OfferingInstanceId;

        /// <summary>
        /// The navigation property of the related .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The navigation property of the related .")]
        public ManagementProxy.ManagementService.OfferingInstance OfferingInstance;

        /// <summary>
        /// The ID of the  that produced the data to which this variable refers.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the  that produced the data to which this variable refers.")]
        public System.Guid SourceTaskInstanceId;

        /// <summary>
        /// The navigation property for the related .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The navigation property for the related .")]
        public ManagementProxy.ManagementService.TaskInstance SourceTaskInstance;

        /// <summary>
        /// The name given to the piece of data to which this variable refers at its source.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The name given to the piece of data to which this variable refers at its source.")]
        public System.String SourceDataName;

        /// <summary>
        /// The id of the data referred to by this .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the data referred to by this .")]
        public System.String SourceDataId;

        /// <summary>
        /// The  of the data to which this variable refers.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The  of the data to which this variable refers.")]
        public ManagementProxy.ManagementService.PropertyClass Class;

        /// <summary>
        /// The  of the data to which this variable refers.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The  of the data to which this variable refers.")]
        public ManagementProxy.ManagementService.PropertyBusinessType BusinessType;

        /// <summary>
        /// The  of this variable.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The  of this variable.")]
        public ManagementProxy.ManagementService.TaskVariableType VariableType;

        /// <summary>
        /// The cardinality of the variable. Only used by the Front-End when requesting data.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The cardinality of the variable. Only used by the Front-End when requesting data.")]
        public ManagementProxy.ManagementService.Cardinality Cardinality;

        /// <summary>
        /// The available properties this variable's value can be selected from.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The available properties this variable's value can be selected from.")]
        public System.String[] AvailableProperties;

        /// <summary>
        /// The filters applied to the data to which this variable refers.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The filters applied to the data to which this variable refers.")]
        public ManagementProxy.ManagementService.TaskFilter[] Filters;

        /// <summary>
        /// The default input values.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The default input values.
            TODO(FND-10286) - Rename this to DefaultOutputValues")]
        public System.String[] DefaultInputValues;

        /// <summary>
        /// True if there should be at least one  or  for the .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if there should be at least one  or  for the .")]
        public System.Boolean IsRequired;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        #endregion
    }

}
