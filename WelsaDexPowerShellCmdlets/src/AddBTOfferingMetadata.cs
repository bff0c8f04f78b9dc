/*
 * Creates one OfferingMetadata entity on the management service from values given as cmdlet
 * parameters, then writes the created entity back out as a DTO. InternalProcess starts from a new
 * OfferingMetadataDTO and copies in only the parameters the caller actually supplied. It converts
 * the DTO with CreateInternalObject and sends it alone in a CreateRequest that carries the Ticket
 * inherited from BTBaseCmdLet. The response must hold exactly one entity, which is wrapped in a
 * new DTO and written to the pipeline. No parameter is mandatory, so for any field the caller
 * omits, the request carries whatever the DTO holds by default.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Linq;
using System.Management.Automation;

//
//  AddBTOfferingMetadata
//
namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents an item in the catalog, or a customization of an item in the catalog.</para>
    /// <para type="description">Represents an item in the catalog, or a customization of an item in the catalog.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_OfferingMetadata")]
    [System.ComponentModel.Description("Represents an item in the catalog, or a customization of an item in the catalog.")]
    public class AddBTOfferingMetadata : BTBaseCmdLet
    {
        #region Parameter
        /// <summary>
        /// Most of these parameters are value types, so an omitted one still holds its type's
        /// default (Guid.Empty, false, 0, DateTime.MinValue or the enum's zero value).
        /// InternalProcess therefore checks BoundParameters rather than the field itself, because
        /// only that tells an omitted parameter apart from an explicit default.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "The current OfferingMetadata version in MSPC.", DontShow = false)]
        public int EditVersion;

        [Parameter(Mandatory = false, HelpMessage = @"Organization ID of the workgroup that owns this instance.", DontShow = false)]
        public Guid WorkgroupOrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Callback handler name.", DontShow = false)]
        public string CallbackHandlerName;

        [Parameter(Mandatory = false, HelpMessage = @"Additional callback handler names.
            These are used so each metadata can support
            more than one action handler. For operations
            that manage the lifecycle of the metadata, they
            use the default handler (specified in 
            CallbackHandlerName).", DontShow = false)]
        public string AdditionalCallbackHandlerNames;

        [Parameter(Mandatory = false, HelpMessage = "Offering name.", DontShow = false)]
        public string Name;

        [Parameter(Mandatory = false, HelpMessage = "ID of system user who created the offering metadata.", DontShow = false)]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", DontShow = false)]
        public string KeyName;

        [Parameter(Mandatory = false, HelpMessage = "Estimated duration in minutes.", DontShow = false)]
        public int DurationInMinutes;

        [Parameter(Mandatory = false, HelpMessage = "Vendor.", DontShow = false)]
        public string Vendor;

        [Parameter(Mandatory = false, HelpMessage = "Keywords, to facilitate searches.", DontShow = false)]
        public string[] Keywords;

        [Parameter(Mandatory = false, HelpMessage = "User notes on this offering.", DontShow = false)]
        public string Notes;

        [Parameter(Mandatory = false, HelpMessage = @"The ID of the default system user who performs this service.", DontShow = false)]
        public Guid DefaultAssignedToUserId;

        [Parameter(Mandatory = false, HelpMessage = @"The ID of the default team who performs this service.
            A service can initially be assigned to a team, and then be assigned to a member of that team.", DontShow = false)]
        public Guid DefaultAssignedToTeamId;

        /// <summary>
        /// This field is nullable, so passing $null explicitly is bound and sets the DTO's
        /// DefaultDueBy to null, while leaving the parameter out does not touch the DTO's value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Default due date (due dates are always absolute for solutions).", DontShow = false)]
        public DateTime? DefaultDueBy;

        [Parameter(Mandatory = false, HelpMessage = "High-level description.", DontShow = false)]
        public string Description;

        [Parameter(Mandatory = false, HelpMessage = "Is added by the system.", DontShow = false)]
        public bool IsSystemAdded;

        [Parameter(Mandatory = false, HelpMessage = "The visibility.", DontShow = false)]
        public MetadataVisibility Visibility;

        [Parameter(Mandatory = false, HelpMessage = "Metadata release mode.", DontShow = false)]
        public MetadataReleaseMode ReleaseMode;

        [Parameter(Mandatory = false, HelpMessage = @"Id of the original metadata this one was templated from. The ""original"" metadata is the
            metadata that was not created by saving a template from another one.", DontShow = false)]
        public Guid OriginalMetadataId;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        #region Behavior
        /// <summary>
        /// <para type="description">
        /// This implements the logic to execute the cmdlet
        /// </para>
        /// </summary>
        protected override void InternalProcess()
        {
            // A new DTO is built on every call, so no values carry over between invocations. Only
            // the guarded assignments below move it away from its defaults.
            OfferingMetadataDTO offeringmetadata = new OfferingMetadataDTO();

            // BoundParameters holds only the parameters the caller supplied, so each guard copies
            // a field only when it was given. The key string must match the parameter name
            // exactly; a key that no longer matches after a rename never appears, and that value
            // is then never sent.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // When Id is supplied, the create request carries a caller-chosen identifier; when
                // it is omitted, the DTO keeps its own default Id.
                offeringmetadata.Id = this.Id;
            }
            // Example: -IsDeleted $false is bound and writes false into the DTO, while leaving
            // IsDeleted out writes nothing, even though this.IsDeleted is false in both cases.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                offeringmetadata.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                offeringmetadata.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                offeringmetadata.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                offeringmetadata.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("EditVersion"))
            {
                offeringmetadata.EditVersion = this.EditVersion;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                offeringmetadata.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName"))
            {
                offeringmetadata.CallbackHandlerName = this.CallbackHandlerName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames"))
            {
                offeringmetadata.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                offeringmetadata.Name = this.Name;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                offeringmetadata.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("KeyName"))
            {
                offeringmetadata.KeyName = this.KeyName;
            }
            // -DurationInMinutes 0 is copied because it is bound, even though 0 is also the
            // field's value when the parameter is omitted.
            if (this.MyInvocation.BoundParameters.ContainsKey("DurationInMinutes"))
            {
                offeringmetadata.DurationInMinutes = this.DurationInMinutes;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Vendor"))
            {
                offeringmetadata.Vendor = this.Vendor;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Keywords"))
            {
                // Keywords is a string array: -Keywords a,b binds two elements, and the bound
                // array is handed to the DTO's Keywords property.
                offeringmetadata.Keywords = this.Keywords;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                offeringmetadata.Notes = this.Notes;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToUserId"))
            {
                offeringmetadata.DefaultAssignedToUserId = this.DefaultAssignedToUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToTeamId"))
            {
                offeringmetadata.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueBy"))
            {
                offeringmetadata.DefaultDueBy = this.DefaultDueBy;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Description"))
            {
                offeringmetadata.Description = this.Description;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
            {
                offeringmetadata.IsSystemAdded = this.IsSystemAdded;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Visibility"))
            {
                offeringmetadata.Visibility = this.Visibility;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ReleaseMode"))
            {
                offeringmetadata.ReleaseMode = this.ReleaseMode;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OriginalMetadataId"))
            {
                offeringmetadata.OriginalMetadataId = this.OriginalMetadataId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                offeringmetadata.AccessLevel = this.AccessLevel;
            }

            // Setup a request
            var req = new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (OfferingMetadata)offeringmetadata.CreateInternalObject() },
            };

            // CreateInternalObject's result was cast to OfferingMetadata when the request was
            // built, which throws InvalidCastException for any other type before anything is sent.
            // ExecuteRequest comes from BTBaseCmdLet, and casting its result to CreateResponse
            // throws if a different response type comes back.
            var req_resp = (CreateResponse)ExecuteRequest(req);
            // Single throws InvalidOperationException if the response holds zero entities or more
            // than one. The as cast yields null, rather than throwing, when the single entity is
            // not an OfferingMetadata.
            var writable_result = req_resp.Entities.Single() as OfferingMetadata;
            // The entity from the response, not the DTO that was sent, is wrapped in a new
            // OfferingMetadataDTO. Passing true asks PowerShell to enumerate the object if it is a
            // collection.
            WriteObject(new OfferingMetadataDTO(writable_result), true);
        }
        #endregion
    }
}
