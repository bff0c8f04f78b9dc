/*
 * Provides two cmdlets that change existing mailbox migrations through the management service.
 * SetBTMailboxMigration takes migration DTOs from the pipeline or a parameter and stamps the same
 * caller-supplied field overrides onto each one. It then converts them to service entities, sends
 * them together in one UpdateRequest and writes back one DTO per entity the service returns.
 * RemoveBTMailboxMigration asks for confirmation unless -Force is given. It then turns each
 * supplied ID into an EntityTarget naming the MailboxMigration type and sends them all in one
 * DeleteRequest, writing nothing to the pipeline. Both attach the base cmdlet's Ticket to their
 * request.
 */
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;


namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a mailbox migration.
    /// </summary>
    [Description("Represents a mailbox migration."), Cmdlet(VerbsCommon.Set, "BT_MailboxMigration")]
    public class SetBTMailboxMigration : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public MailboxMigrationDTO[] mailboxmigration;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;

        /// <summary>
        /// Status.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public ManagementProxy.ManagementService.MailboxQueueStatus Status;

        /// <summary>
        /// Items types that are enabled for this migration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Items types that are enabled for this migration.", DontShow = false)]
        public System.Nullable <ManagementProxy.ManagementService.MailboxItemTypes> ItemTypes;

        /// <summary>
        /// Items types that are enabled for this migration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Items types that are enabled for this migration.", DontShow = false)]
        public System.String ExtendedItemTypes;

        /// <summary>
        /// Product SKU ID override.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID override.", DontShow = false)]
        public System.Guid ProductSkuId;

        /// <summary>
        /// The assignment count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The assignment count.", DontShow = false)]
        public System.Nullable <System.Int32> AssignmentCount;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Applies the overrides, sends one update and writes out the updated entities. The
        /// override fields are shared by every element of mailboxmigration, not set per element.
        /// </summary>
        protected override void InternalProcess()
        {
            // The bound array is replaced by whatever LinqUtils.CloneObject returns before the
            // loop writes into its elements. The loop and the request then use that result instead
            // of the objects the caller passed in.
            this.mailboxmigration = LinqUtils.CloneObject<MailboxMigrationDTO[]>(this.mailboxmigration);
            var internalObjects = new System.Collections.Generic.List<ManagementProxy.ManagementService.MailboxMigration>();
            foreach (var dto in this.mailboxmigration)
            {
                // Overrides apply only to parameters the caller supplied, and the same value goes
                // to every DTO. For example, piping two migrations with -Status set gives both
                // that Status, and passing -Id gives them all the same Id.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    dto.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    dto.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    dto.Status = this.Status;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ItemTypes"))
                {
                    // ItemTypes is nullable, so an explicit $null binds the key and sets the DTO's
                    // value to null instead of leaving it unchanged.
                    dto.ItemTypes = this.ItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExtendedItemTypes"))
                {
                    dto.ExtendedItemTypes = this.ExtendedItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
                {
                    dto.ProductSkuId = this.ProductSkuId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssignmentCount"))
                {
                    // AssignmentCount is nullable too; a bound $null is copied as null, while an
                    // omitted parameter leaves the DTO's count as it was.
                    dto.AssignmentCount = this.AssignmentCount;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    dto.AccessLevel = this.AccessLevel;
                }

                // Each DTO is converted to its service entity after its overrides are applied. The
                // cast throws InvalidCastException if the conversion yields another type.
                internalObjects.Add((ManagementProxy.ManagementService.MailboxMigration)dto.CreateInternalObject());
            }

            var request = new UpdateRequest { Ticket = this.Ticket };
            // All DTOs in the current array go into a single request, so an array of n migrations
            // becomes one update of n entities.
            request.Entities = internalObjects.ToArray();

            // The result is cast to UpdateResponse; any other response type raises
            // InvalidCastException.
            var response = (UpdateResponse)this.ExecuteRequest(request);
            var outputs = new System.Collections.Generic.List<MailboxMigrationDTO>();
            // One output DTO is built per returned entity, in the response's order. The direct
            // cast throws if any returned entity is not a MailboxMigration.
            foreach (var entity in response.Entities)
            {
                outputs.Add(new MailboxMigrationDTO((MailboxMigration)entity));
            }

            // Passing true makes PowerShell enumerate the array, so each DTO reaches the pipeline
            // as a separate object rather than as one array.
            this.WriteObject(outputs.ToArray(), true);
        }
    }

    /// <summary>
    /// Represents a mailbox migration.
    /// </summary>
    [Description("Represents a mailbox migration."), Cmdlet(VerbsCommon.Remove, "BT_MailboxMigration")]
    public class RemoveBTMailboxMigration : BTBaseCmdLet
    {
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public System.Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// Confirms unless forced, then sends one DeleteRequest for every supplied ID. IDs are not
        /// checked for duplicates, so a repeated ID becomes a repeated target in the request.
        /// </summary>
        protected override void InternalProcess()
        {
            // IsPresent is true only when -Force appears on the command line; without it the
            // prompt always runs.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceDescriptionYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceDescriptionNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                System.Collections.ObjectModel.Collection<ChoiceDescription> choiceDescriptions = new System.Collections.ObjectModel.Collection<ChoiceDescription>() { choiceDescriptionYes, choiceDescriptionNo };

                // PromptForChoice returns the index of the chosen option. The default of 1 selects
                // No, so just pressing Enter cancels, and any answer other than index 0 (Yes)
                // leaves the method before a request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxMigration object?", choiceDescriptions, 1) != 0)
                {
                    return;
                }
            }

            var entityTargets = new System.Collections.Generic.List<ManagementProxy.ManagementService.EntityTarget>();
            foreach (var entityTargetId in this.Id)
            {
                // EntityName is the type's simple name, "MailboxMigration", so every target names
                // the same entity type; for example, -Id a,b yields two targets.
                entityTargets.Add(new EntityTarget() { Id = entityTargetId, EntityName = typeof(MailboxMigration).Name });
            }

            var request = new DeleteRequest { Ticket = this.Ticket };
            request.EntityTargets = entityTargets.ToArray();

            // The response is discarded, so the cmdlet writes nothing on success. Any exception
            // from ExecuteRequest propagates from here.
            this.ExecuteRequest(request);
        }
    }
}
