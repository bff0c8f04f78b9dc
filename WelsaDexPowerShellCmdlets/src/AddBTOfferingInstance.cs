namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Linq;
    using System.Management.Automation;
    using System.ComponentModel;
    using ManagementProxy.ManagementService;
    using WelsaDex.PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;

    /// <summary>
    /// Represents a deployment of an  to a customer.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_OfferingInstance")]
    [Description("Represents a deployment of an  to a customer.")]
    public class AddBTOfferingInstance : BTBaseCmdLet
    {

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        /// <summary>
        /// Name of this specific offering instance.
        ///             Can be used to identify different instances of the same offering metadata.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Name of this specific offering instance.\n            Can be used to identify different instances of the same offering metadata.", DontShow = false)]
        public String Name;

        /// <summary>
        /// ID of system user by who the offering instance is deployed.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "ID of system user by who the offering instance is deployed.", DontShow = false)]
        public Guid SystemUserId;

        /// <summary>
        /// ID of the organization representing the customer for which this offering instance is for.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "ID of the organization representing the customer for which this offering instance is for.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// ID of associated offering metadata.
        /// </summary>
        [Parameter(Mandatory = true,
            HelpMessage = "ID of associated offering metadata.", DontShow = false)]
        public Guid OfferingMetadataId;

        /// <summary>
        /// The navigation property for relationship to .
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The navigation property for relationship to .", DontShow = false)]
        public OfferingMetadata OfferingMetadata;

        /// <summary>
        /// The key name of the associated .
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The key name of the associated .", DontShow = false)]
        public String KeyName;

        /// <summary>
        /// Offering status.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Offering status.", DontShow = false)]
        public OfferingStatus Status;

        /// <summary>
        /// Callback status.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Callback status.", DontShow = false)]
        public CallbackStatus CallbackStatus;

        /// <summary>
        /// Release mode.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Release mode.", DontShow = false)]
        public ReleaseMode ReleaseMode;

        /// <summary>
        /// Vendor.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Vendor.", DontShow = false)]
        public String Vendor;

        /// <summary>
        /// Keywords, to facilitate searches.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Keywords, to facilitate searches.", DontShow = false)]
        public String[] Keywords;

        /// <summary>
        /// User notes on this offering.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "User notes on this offering.", DontShow = false)]
        public String Notes;

        /// <summary>
        /// Information about how this record was generated.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Information about how this record was generated.", DontShow = false)]
        public String GeneratedByInformation;

        /// <summary>
        /// The ID of the system user who performs this service.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The ID of the system user who performs this service.", DontShow = false)]
        public Guid AssignedToUserId;

        /// <summary>
        /// The ID of the team who performs this service.
        ///             A service can initially be assigned to a team, and then be assigned to a member of that team.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The ID of the team who performs this service.\n            A service can initially be assigned to a team, and then be assigned to a member of that team.", DontShow = false)]
        public Guid AssignedToTeamId;

        /// <summary>
        /// Completed date. Denotes the running offering instance completed at this date.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Completed date. Denotes the running offering instance completed at this date.", DontShow = false)]
        public DateTime? CompletedAt;

        /// <summary>
        /// Due date (due dates are always absolute for solutions).
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Due date (due dates are always absolute for solutions).", DontShow = false)]
        public DateTime? DueBy;

        /// <summary>
        /// High-level description.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "High-level description.", DontShow = false)]
        public String Description;

        /// <summary>
        /// Advanced settings for this offering instance.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Advanced settings for this offering instance.", DontShow = false)]
        public OfferingAdvancedSettings AdvancedSettings;

        /// <summary>
        /// The visibility.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The visibility.", DontShow = false)]
        public MetadataVisibility Visibility;

        /// <summary>
        /// The s related to this instance.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The s related to this instance.", DontShow = false)]
        public TaskInstance[] TaskInstances;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;


        /// <summary>
        /// Builds one new entity per invocation or pipeline record. Fields are copied only when the
        /// caller bound them, so everything else stays at whatever the new OfferingInstanceDTO
        /// starts with rather than being forced to type defaults.
        /// </summary>
        protected override void InternalProcess()
        {
            // Create entity
            OfferingInstanceDTO dto = new OfferingInstanceDTO();
            // A bound Id is sent as given, so the caller can choose the new entity's id. Otherwise
            // it is left to the DTO and the service.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) dto.Id = this.Id; 
            // Unbound bool, Guid, DateTime and enum fields would read as false, Guid.Empty,
            // DateTime.MinValue or the zero enum member. The bound check keeps those from being
            // sent as if chosen.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) dto.IsDeleted = this.IsDeleted; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Created")) dto.Created = this.Created; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) dto.Updated = this.Updated; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) dto.Version = this.Version; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Name")) dto.Name = this.Name; 
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) dto.SystemUserId = this.SystemUserId; 
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) dto.OrganizationId = this.OrganizationId; 
            // OfferingMetadataId is mandatory, so this branch is always taken. The check is kept
            // in the same form as the others.
            if (this.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataId")) dto.OfferingMetadataId = this.OfferingMetadataId; 
            // Both the metadata id and the navigation object can be supplied at once. Nothing here
            // checks that they refer to the same metadata.
            if (this.MyInvocation.BoundParameters.ContainsKey("OfferingMetadata")) dto.OfferingMetadata = this.OfferingMetadata; 
            if (this.MyInvocation.BoundParameters.ContainsKey("KeyName")) dto.KeyName = this.KeyName; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Status")) dto.Status = this.Status; 
            if (this.MyInvocation.BoundParameters.ContainsKey("CallbackStatus")) dto.CallbackStatus = this.CallbackStatus; 
            if (this.MyInvocation.BoundParameters.ContainsKey("ReleaseMode")) dto.ReleaseMode = this.ReleaseMode; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Vendor")) dto.Vendor = this.Vendor; 
            // The Keywords array is assigned by reference, not copied element by element.
            if (this.MyInvocation.BoundParameters.ContainsKey("Keywords")) dto.Keywords = this.Keywords; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Notes")) dto.Notes = this.Notes; 
            if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation")) dto.GeneratedByInformation = this.GeneratedByInformation; 
            if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToUserId")) dto.AssignedToUserId = this.AssignedToUserId; 
            if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId")) dto.AssignedToTeamId = this.AssignedToTeamId; 
            // CompletedAt and DueBy are nullable. Passing $null binds the parameter and sets the
            // field to null, while omitting it leaves the DTO's own value.
            if (this.MyInvocation.BoundParameters.ContainsKey("CompletedAt")) dto.CompletedAt = this.CompletedAt; 
            if (this.MyInvocation.BoundParameters.ContainsKey("DueBy")) dto.DueBy = this.DueBy; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Description")) dto.Description = this.Description; 
            if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedSettings")) dto.AdvancedSettings = this.AdvancedSettings; 
            if (this.MyInvocation.BoundParameters.ContainsKey("Visibility")) dto.Visibility = this.Visibility; 
            // The TaskInstances array is attached as given, so any instances in it are sent with
            // the create request in the same call.
            if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstances")) dto.TaskInstances = this.TaskInstances; 
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) dto.AccessLevel = this.AccessLevel; 

            // Prepare object for creation
            OfferingInstance createEntity = (OfferingInstance)dto.CreateInternalObject();

            // Fire the web request.  This handles retry and exception handling
            CreateRequest request = new CreateRequest() { Ticket = this.Ticket, Entities = new Entity[] { createEntity } };
            // Single() requires exactly one entity in the response and throws on zero or several.
            // The "as" cast gives null for a non-OfferingInstance entity instead of throwing, and
            // that null is then wrapped in the DTO.
            OfferingInstance result = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as OfferingInstance;

            // Write the result object to the pipeline
            this.WriteObject(new OfferingInstanceDTO(result), true);
        }
    }
}
