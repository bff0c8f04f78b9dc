/*
 * Three PowerShell cmdlets turn their parameters into requests for the management service, using
 * the Ticket and ExecuteRequest members inherited from BTBaseCmdLet, and each does its work in its
 * InternalProcess override. Set_BT_ExtendedProperty clones the supplied DTOs and overlays only the
 * parameters the user actually bound. It then converts them to service entities, sends them
 * together in one UpdateRequest and writes DTOs rebuilt from the response.
 * Remove_BT_ExtendedProperty may ask for confirmation, then sends a DeleteRequest with one target
 * per id. Add_BT_ReportInstance fills a fresh ReportInstanceDTO the same way and sends it in a
 * CreateRequest, writing back the single created entity.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents an entity extended property.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_ExtendedProperty")]
    [Description("Represents an entity extended property.")]
    public class SetBTExtendedProperty : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public ExtendedPropertyDTO[] extendedproperty;

        /// <summary>
        /// ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>
        /// Is deleted
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// Created
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        /// <summary>
        /// Updated
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>
        /// Version
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        /// System user ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public Guid SystemUserId;

        /// <summary>
        /// Reference entity type
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.")]
        public string ReferenceEntityType;

        /// <summary>
        /// Reference entity id
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.")]
        public Guid ReferenceEntityId;

        /// <summary>
        /// Name
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public string Name;

        /// <summary>
        /// Workgroup organization id
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.")]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Value.\n            TODO: use ValueBase to support different value types.")]
        public object Value;

        #endregion

        #region Cmdlet Process Function

        /// <summary>
        /// Everything in the extendedproperty array processed by this call goes into one
        /// UpdateRequest, so the service receives the entities together rather than one request per
        /// DTO.
        /// </summary>
        protected override void InternalProcess()
        {
            // Reassigns the parameter field with the result of LinqUtils.CloneObject. Every later
            // step, both the overlays and the conversion to entities, works on that result and not
            // on the array as it was bound.
            this.extendedproperty = LinqUtils.CloneObject(this.extendedproperty);
            var extendedProperties = new List<ExtendedProperty>();
            // The same overlays are applied to every DTO. For example, piping three DTOs with
            // -Name "X" produces three entities all named X, and binding -Id gives all of them the
            // same Id.
            foreach (var extendedProperty in this.extendedproperty)
            {
                // BoundParameters is checked instead of the field value, because fields like Guid,
                // bool, int and DateTime have defaults that look like real values. Omitting
                // -IsDeleted keeps the DTO's own value, while passing -IsDeleted:$false explicitly
                // overwrites it with false.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
                    extendedProperty.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
                    extendedProperty.IsDeleted = this.IsDeleted;
                }
                // Created and Updated follow the same rule. An unbound DateTime field holds
                // DateTime.MinValue, and that value is never copied unless the user actually
                // passed it.
                if (this.MyInvocation.BoundParameters.ContainsKey("Created")) {
                    extendedProperty.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) {
                    extendedProperty.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version")) {
                    extendedProperty.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) {
                    extendedProperty.SystemUserId = this.SystemUserId;
                }
                // ReferenceEntityType and Name are reference types. If a user explicitly binds
                // them to null, the null is copied over the DTO's value, because only the presence
                // of the key is tested.
                if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType")) {
                    extendedProperty.ReferenceEntityType = this.ReferenceEntityType;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId")) {
                    extendedProperty.ReferenceEntityId = this.ReferenceEntityId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Name")) {
                    extendedProperty.Name = this.Name;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
                    extendedProperty.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) {
                    extendedProperty.AccessLevel = this.AccessLevel;
                }
                // Value is declared as object, so PowerShell may hand it over wrapped in a
                // PSObject. The DTO should hold the underlying .NET value rather than the wrapper.
                if (this.MyInvocation.BoundParameters.ContainsKey("Value")) {
                    // Unwraps to BaseObject and stores the result back into the field. Later
                    // iterations of the loop then see a value that is no longer a PSObject, so the
                    // ternary leaves it as it is.
                    this.Value = (this.Value is PSObject ? ((PSObject)this.Value).BaseObject : this.Value);
                    extendedProperty.Value = this.Value;
                }
                // CreateInternalObject turns the DTO into the service-side object. The cast to
                // ExtendedProperty fails with InvalidCastException if anything else comes back.
                extendedProperties.Add((ExtendedProperty)extendedProperty.CreateInternalObject());
            }

            // The Ticket comes from the base cmdlet and goes with the request; this code does no
            // checking of its own before sending.
            var request = new UpdateRequest { Ticket = this.Ticket };
            // ToArray of an empty list yields an empty Entities array, and that request is still
            // sent.
            request.Entities = extendedProperties.ToArray();
            // The cast assumes ExecuteRequest answers an UpdateRequest with an UpdateResponse. Any
            // other response type throws InvalidCastException before any output is written.
            var response = (UpdateResponse)this.ExecuteRequest(request);
            var results = new List<ExtendedPropertyDTO>();
            // Each returned entity is wrapped back into an ExtendedPropertyDTO, so the output
            // follows the order and content of response.Entities, not the input array.
            foreach (var entity in response.Entities)
            {
                results.Add(new ExtendedPropertyDTO((ExtendedProperty)entity));
            }
            // Passing true enumerates the array, so each DTO goes down the pipeline as a separate
            // object rather than as one array.
            WriteObject(results.ToArray(), true);
        }
        #endregion
    }
    /// <summary>
    /// Represents an entity extended property.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_ExtendedProperty")]
    [Description("Represents an entity extended property.")]
    public class RemoveBTExtendedProperty : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        #endregion

        #region Cmdlet Process Function

        /// <summary>
        /// Confirmation comes first; the delete request is built only after a Yes answer or when
        /// -Force is given.
        /// </summary>
        protected override void InternalProcess()
        {
            // -Force skips the prompt entirely, which allows deletion in scripts where no
            // interactive host is available.
            if (!this.Force.IsPresent)
            {
                var choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var choices = new Collection<ChoiceDescription> { choiceYes, choiceNo };
                // The last argument, 1, makes "No" the default choice, so pressing Enter without
                // choosing cancels the deletion. Index 0 corresponds to "&Yes".
                var choice = this.Host.UI.PromptForChoice("Please Confirm",
                                                          "Are you sure you want to delete the ExtendedProperty object?", choices, 1);
                // Any answer other than Yes returns at once; no request is sent and nothing is
                // written to the pipeline.
                if (choice != 0) return;
            }

            var entityTargets = new List<EntityTarget>();
            // The loop variable Id hides the Id array field inside the loop body. Each Guid
            // becomes its own EntityTarget, so three ids give three targets in one request.
            foreach (var Id in this.Id)
            {
                // typeof(...).Name is the simple class name, "ExtendedProperty", which tells the
                // service which kind of entity each id refers to.
                entityTargets.Add(new EntityTarget { Id = Id, EntityName = typeof(ManagementProxy.ManagementService.ExtendedProperty).Name });
            }
            var request = new DeleteRequest { Ticket = this.Ticket };
            request.EntityTargets = entityTargets.ToArray();
            // The response is discarded and WriteObject is never called, so a successful delete
            // produces no pipeline output.
            this.ExecuteRequest(request);
        }
        #endregion
    }
    /// <summary>
    /// Describes an actual generated report.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_ReportInstance")]
    [Description("Describes an actual generated report.")]
    public class AddBTReportInstance : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>
        /// Is deleted
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// Created
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        /// <summary>
        /// Updated
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>
        /// Version
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        /// ID of the system user who created this instance
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this instance.")]
        public Guid SystemUserId;

        /// <summary>
        /// Organization ID of the workgroup who owns this instance
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup who owns this instance.")]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// The report metadata Id
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The report metadata Id.")]
        public Guid ReportMetadataId;

        /// <summary>
        /// The customer Id
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The customer Id.")]
        public Guid CustomerId;

        /// <summary>
        /// Name
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public string Name;

        /// <summary>
        /// Report category
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report category.")]
        public ReportCategory Category;

        /// <summary>
        /// Report columns
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report columns.")]
        public ReportColumn[] Columns;

        /// <summary>
        /// Defines a set of parameters that can be provided when creating report instance. 
        /// These parameters will be used to generate report data.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Defines a set of parameters that can be provided when creating report instance. \n            These parameters will be used to generate report data.")]
        public ReportParameter[] GeneratingParameters;

        /// <summary>
        /// Defines a set of parameters that can be provided when viewing report instance
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Defines a set of parameters that can be provided when viewing report instance.")]
        public ReportParameter[] ViewingParameters;

        /// <summary>
        /// Ready to view
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Ready to view.")]
        public bool ReadyToView;

        /// <summary>
        /// Report generation state
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report generation state.")]
        public ReportGenerationState GenerationState;

        /// <summary>
        /// Generated on
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Generated on.")]
        public DateTime GeneratedOn;

        /// <summary>
        /// Start date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Start date.")]
        public DateTime StartAt;

        /// <summary>
        /// End date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "End date.")]
        public DateTime EndAt;

        /// <summary>
        /// Expiration date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Expiration date.")]
        public DateTime Expires;

        /// <summary>
        /// Denotes report requires aggregation
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Denotes report requires aggregation.")]
        public bool RequiresAggregation;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        #endregion

        #region Cmdlet Process Function

        /// <summary>
        /// Unlike the Set cmdlet, nothing is piped in. A new DTO is built entirely from this
        /// cmdlet's own parameters and sent as a single create.
        /// </summary>
        protected override void InternalProcess()
        {
            var reportInstance = new ReportInstanceDTO();
            // Only bound parameters are copied, for the same reason as in the Set cmdlet. Any
            // parameter not given leaves the freshly constructed DTO's default in place.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
                reportInstance.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
                reportInstance.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created")) {
                reportInstance.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) {
                reportInstance.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) {
                reportInstance.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) {
                reportInstance.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
                reportInstance.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            }
            // ReportMetadataId is the only mandatory parameter here, so PowerShell requires it
            // before InternalProcess runs and this branch always applies.
            if (this.MyInvocation.BoundParameters.ContainsKey("ReportMetadataId")) {
                reportInstance.ReportMetadataId = this.ReportMetadataId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerId")) {
                reportInstance.CustomerId = this.CustomerId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Name")) {
                reportInstance.Name = this.Name;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Category")) {
                reportInstance.Category = this.Category;
            }
            // Columns, GeneratingParameters and ViewingParameters are arrays of service types.
            // Whatever array was bound is handed straight to the DTO property.
            if (this.MyInvocation.BoundParameters.ContainsKey("Columns")) {
                reportInstance.Columns = this.Columns;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("GeneratingParameters")) {
                reportInstance.GeneratingParameters = this.GeneratingParameters;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ViewingParameters")) {
                reportInstance.ViewingParameters = this.ViewingParameters;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ReadyToView")) {
                reportInstance.ReadyToView = this.ReadyToView;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("GenerationState")) {
                reportInstance.GenerationState = this.GenerationState;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedOn")) {
                reportInstance.GeneratedOn = this.GeneratedOn;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("StartAt")) {
                reportInstance.StartAt = this.StartAt;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("EndAt")) {
                reportInstance.EndAt = this.EndAt;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Expires")) {
                reportInstance.Expires = this.Expires;
            }
            // RequiresAggregation and ReadyToView are plain bools. Passing them as switches or
            // with :$false is how a user sets them explicitly, because an unbound bool is never
            // copied.
            if (this.MyInvocation.BoundParameters.ContainsKey("RequiresAggregation")) {
                reportInstance.RequiresAggregation = this.RequiresAggregation;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) {
                reportInstance.AccessLevel = this.AccessLevel;
            }
            // The Ticket is copied from the base cmdlet just as in the update and delete requests.
            var request = new CreateRequest { Ticket = this.Ticket };
            // The request carries exactly one entity, produced by the DTO's CreateInternalObject
            // and cast to ReportInstance.
            request.Entities = new Entity[] { (ReportInstance)reportInstance.CreateInternalObject() };
            var response = (CreateResponse)this.ExecuteRequest(request);
            // Single() throws InvalidOperationException if the response holds zero or more than
            // one entity. The as-cast yields null instead of throwing if that entity is not a
            // ReportInstance.
            var result = response.Entities.Single() as ReportInstance;
            // The created entity is wrapped back into a DTO, so fields the service filled in
            // appear in the output. Passing true does not split this single object.
            WriteObject(new ReportInstanceDTO(result), true);
        }
        #endregion
    }
}
