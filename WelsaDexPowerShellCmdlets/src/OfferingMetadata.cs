namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Management.Automation;
    using System.Management.Automation.Host;

    using WelsaDex.PowerShell.DTOs.BT;
    using ManagementProxy.ManagementService;

    /// <summary>
    ///     <para type="synopsis">
    ///         Represents an item in the catalog, or a customization of an item in the catalog.
    ///     </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_OfferingMetadata")]
    [Description("Represents an item in the catalog, or a customization of an item in the catalog.")]
    public class SetBTOfferingMetadata : BTBaseCmdLet
    {
        /// <summary>
        ///     <para type="description">The entities to update.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public OfferingMetadataDTO[] offeringmetadata;

        /// <summary>
        /// 	<para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>
        /// 	<para type="description">Is deleted.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// 	<para type="description">Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        /// <summary>
        /// 	<para type="description">Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>
        /// 	<para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        /// 	<para type="description">The current OfferingMetadata version in MSPC.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The current OfferingMetadata version in MSPC.")]
        public int EditVersion;

        /// <summary>
        /// 	<para type="description">Organization ID of the workgroup that owns this instance.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup that owns this instance.")]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// 	<para type="description">Callback handler name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Callback handler name.")]
        public string CallbackHandlerName;

        /// <summary>
        /// 	<para type="description">Offering name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Offering name.")]
        public string Name;

        /// <summary>
        /// 	<para type="description">ID of system user who created the offering metadata.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of system user who created the offering metadata.")]
        public Guid SystemUserId;

        /// <summary>
        /// 	<para type="description">A string identifier used to fetch corresponding translations in resource files.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.")]
        public string KeyName;

        /// <summary>
        /// 	<para type="description">Estimated duration in minutes.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Estimated duration in minutes.")]
        public int DurationInMinutes;

        /// <summary>
        /// 	<para type="description">Vendor.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Vendor.")]
        public string Vendor;

        /// <summary>
        /// 	<para type="description">Keywords, to facilitate searches.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Keywords, to facilitate searches.")]
        public string[] Keywords;

        /// <summary>
        /// 	<para type="description">User notes on this offering.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User notes on this offering.")]
        public string Notes;

        /// <summary>
        /// 	<para type="description">The ID of the default system user who performs this service.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the default system user who performs this service.")]
        public Guid DefaultAssignedToUserId;

        /// <summary>
        /// 	<para type="description">The ID of the default team who performs this service.
        ///             A service can initially be assigned to a team, and then be assigned to a member of that team.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the default team who performs this service.\n            A service can initially be assigned to a team, and then be assigned to a member of that team.")]
        public Guid DefaultAssignedToTeamId;

        /// <summary>
        /// 	<para type="description">Default due date (due dates are always absolute for solutions).</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Default due date (due dates are always absolute for solutions).")]
        public DateTime? DefaultDueBy;

        /// <summary>
        /// 	<para type="description">High-level description.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "High-level description.")]
        public string Description;

        /// <summary>
        /// 	<para type="description">The visibility.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The visibility.")]
        public MetadataVisibility Visibility;

        /// <summary>
        /// 	<para type="description">Metadata release mode.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Metadata release mode.")]
        public MetadataReleaseMode ReleaseMode;

        /// <summary>
        /// 	<para type="description">Id of the original metadata this one was templated from. The "original" metadata is the
        ///             metadata that was not created by saving a template from another one.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the original metadata this one was templated from. The \"original\" metadata is the\n            metadata that was not created by saving a template from another one.")]
        public Guid OriginalMetadataId;

        /// <summary>
        /// 	<para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        ///     Executes the specific tasks of the command
        /// </summary>
        protected override void InternalProcess()
        {
            // Every pipeline record is collected here first, so the whole input set goes to the
            // service as one update request, not one request per record.
            List<OfferingMetadata> entities = new List<OfferingMetadata>();
            // The input records are cloned before they are changed, so the field overrides below
            // do not alter the objects the caller passed in or still holds in a variable.
            this.offeringmetadata = WelsaDex.LinqUtils.CloneObject(this.offeringmetadata);
            foreach (OfferingMetadataDTO updatedEntity in this.offeringmetadata)
            {
                // A field is overwritten only when its parameter was actually given on the command
                // line. The parameter fields are value types with defaults (empty Guid, false,
                // zero, DateTime.MinValue), so copying them without this check would wipe the
                // stored values of every field the caller left out.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    // A single bound Id is applied to every record in the input, so passing
                    // several records with -Id makes them all target the same entity.
                    updatedEntity.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    updatedEntity.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    updatedEntity.Created = this.Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    updatedEntity.Updated = this.Updated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    // Version and EditVersion are sent exactly as given. Any concurrency check
                    // against them is made by the service, not here.
                    updatedEntity.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EditVersion"))
                {
                    updatedEntity.EditVersion = this.EditVersion;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    updatedEntity.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName"))
                {
                    updatedEntity.CallbackHandlerName = this.CallbackHandlerName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    updatedEntity.Name = this.Name;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    updatedEntity.SystemUserId = this.SystemUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("KeyName"))
                {
                    updatedEntity.KeyName = this.KeyName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DurationInMinutes"))
                {
                    updatedEntity.DurationInMinutes = this.DurationInMinutes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Vendor"))
                {
                    updatedEntity.Vendor = this.Vendor;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Keywords"))
                {
                    // The caller's array is assigned by reference and is not copied, and an
                    // explicit null is kept as null.
                    updatedEntity.Keywords = this.Keywords;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
                {
                    updatedEntity.Notes = this.Notes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToUserId"))
                {
                    updatedEntity.DefaultAssignedToUserId = this.DefaultAssignedToUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToTeamId"))
                {
                    updatedEntity.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueBy"))
                {
                    // DefaultDueBy is nullable, so binding it to $null clears the due date.
                    // Leaving the parameter out keeps the existing value.
                    updatedEntity.DefaultDueBy = this.DefaultDueBy;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Description"))
                {
                    updatedEntity.Description = this.Description;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Visibility"))
                {
                    updatedEntity.Visibility = this.Visibility;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ReleaseMode"))
                {
                    updatedEntity.ReleaseMode = this.ReleaseMode;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OriginalMetadataId"))
                {
                    updatedEntity.OriginalMetadataId = this.OriginalMetadataId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    updatedEntity.AccessLevel = this.AccessLevel;
                }

                // Each record is converted to the service entity type only after all overrides are
                // applied, so the request carries the merged values.
                entities.Add((OfferingMetadata)updatedEntity.CreateInternalObject());
            }

            // The request is built from the collected entities. An empty input gives an empty
            // Entities array, not a null one.
            UpdateRequest request = new UpdateRequest
            {
                Ticket = Ticket,
                Entities = entities.ToArray()
            };

            // The service answers with the saved records, which may differ from what was sent, for
            // example in version or timestamps. Those are returned instead of the input.
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
            List<OfferingMetadataDTO> outputList = new List<OfferingMetadataDTO>();
            foreach (var entity in response.Entities)
            {
                // Each returned entity is cast to OfferingMetadata, so the response is expected to
                // contain only that type.
                outputList.Add(new OfferingMetadataDTO((OfferingMetadata)entity));
            }

            // Passing true enumerates the array, so each saved record goes down the pipeline as
            // its own object.
            this.WriteObject(outputList.ToArray(), true);
        }
    }

    /// <summary>
    ///     <para type="synopsis">
    ///         Represents an item in the catalog, or a customization of an item in the catalog.
    ///     </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_OfferingMetadata")]
    [Description("Represents an item in the catalog, or a customization of an item in the catalog.")]
    public class RemoveBTOfferingMetadata : BTBaseCmdLet
    {
        /// <summary>
        ///     <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        ///     <para type="description">This parameter hides the confirmation prompts and
        ///     force the cmdlet to continue its operation.
        ///     </para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        ///     Executes the specific tasks of the command
        /// </summary>
        protected override void InternalProcess()
        {
            // throw a confirmation prompt
            if (!this.Force.IsPresent)
            {
                // Setup the choices which the user will have.
                ChoiceDescription deleteChoice = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                // The prompt below uses index 1, this No choice, as its default, so pressing Enter
                // without an answer keeps the records.
                ChoiceDescription cancelChoice = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                // Wrap those in a collection.
                Collection<ChoiceDescription> selectionChoice = new Collection<ChoiceDescription> { deleteChoice, cancelChoice };

                // If the user chooses "no", abort the remove operation.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the OfferingMetadata object?", selectionChoice, 1) != 0)
                {
                    // Choosing No returns before any request is built, so nothing is sent to the
                    // service.
                    return;
                }
            }

            // One delete target is built for each id. Duplicate ids are passed through as they
            // are, and the service decides how to handle them.
            List<EntityTarget> targets = new List<EntityTarget>();
            foreach (Guid id in this.Id)
            {
                EntityTarget target = new EntityTarget();
                target.Id = id;
                // The entity name is taken from the proxy type name, so it follows any renaming of
                // OfferingMetadata and does not depend on a string literal.
                target.EntityName = typeof(OfferingMetadata).Name;
                targets.Add(target);
            }

            // All ids go in a single delete request, whether they arrived as one array or one by
            // one through the pipeline.
            DeleteRequest request = new DeleteRequest
            {
                Ticket = Ticket,
                EntityTargets = targets.ToArray(),
            };

            // The response is discarded, so nothing is written to the pipeline after a delete.
            this.ExecuteRequest(request);
        }
    }
}
