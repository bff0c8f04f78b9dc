/*
 * Provides two cmdlets that change stored mailbox migration records through the base class's
 * request pipeline. Set-MW_MailboxMigration takes migration objects, overwrites only the fields
 * the caller actually named on the command line, and sends all of them in one UpdateRequest.
 * Remove-MW_MailboxMigration asks for confirmation unless -Force is given, then turns the ids into
 * delete targets sent in one DeleteRequest. Both stamp their request with the Ticket held by
 * MWBaseCmdLet and pass it to ExecuteRequest.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using MigrationProxy.WebApi;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management.Automation;
    using System.Management.Automation.Host;

    /// <summary>
    /// Represents a mailbox migration.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_MailboxMigration")]
    [Description("Represents a mailbox migration.")]
    public class SetMWMailboxMigration : MWBaseCmdLet
    {
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxMigration[] mailboxmigration;

        /// <summary>
        /// Non-nullable enum, so the field's value alone cannot show whether the caller supplied
        /// it; the BoundParameters check in the loop decides that.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxQueueStatus Status;

        [Parameter(Mandatory = false, HelpMessage = "Items types that are enabled for this migration.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxItemTypes? ItemTypes;

        [Parameter(Mandatory = false, HelpMessage = "Serialized extended item types that are enabled for this migration.", DontShow = false)]
        public String ExtendedItemTypes;

        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID override.", DontShow = false)]
        public Guid ProductSkuId;

        [Parameter(Mandatory = false, HelpMessage = "The number of times the migration has been assigned to a server.", DontShow = false)]
        public Int32? AssignmentCount;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public String AccessLevel;

        protected override void InternalProcess()
        {
            // From here on, the loop and the request use the array returned by CloneObject instead
            // of the one PowerShell bound to the parameter.
            mailboxmigration = mailboxmigration.CloneObject();

            foreach (var entity in mailboxmigration)
            {
                // Only parameters present in BoundParameters are written. An omitted one leaves
                // the entity's field as it arrived, so -AssignmentCount 3 alone changes just
                // AssignmentCount, while explicitly passing $null to -ItemTypes does set it to
                // null.
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Status)))
                {
                    entity.Status = this.Status;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ItemTypes)))
                {
                    entity.ItemTypes = this.ItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ExtendedItemTypes)))
                {
                    entity.ExtendedItemTypes = this.ExtendedItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ProductSkuId)))
                {
                    entity.ProductSkuId = this.ProductSkuId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(AssignmentCount)))
                {
                    entity.AssignmentCount = this.AssignmentCount;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(AccessLevel)))
                {
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            // One UpdateRequest carries every entity. The response is cast to UpdateResponse, so
            // any other response type raises InvalidCastException.
            var request = new MigrationProxy.WebApi.UpdateRequest { Ticket = this.Ticket };
            request.Entities = mailboxmigration;
            var response = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(request);
            // Passing true enumerates response.Entities, so each returned entity reaches the
            // pipeline as its own object.
            this.WriteObject(response.Entities, true);
        }
    }

    /// <summary>
    /// Represents a mailbox migration.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxMigration")]
    [Description("Represents a mailbox migration.")]
    public class RemoveMWMailboxMigration : MWBaseCmdLet
    {
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // Without -Force, one prompt covers every id in the call. Default index 1 is No, so
            // accepting the default cancels, and any answer other than index 0 returns before a
            // request is built.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription yesChoice = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription noChoice = new ChoiceDescription("&No", "This means the object won't be deleted");
                var options = new System.Collections.ObjectModel.Collection<ChoiceDescription> { yesChoice, noChoice };

                var chosenOption = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxMigration object?", options, 1);
                if (chosenOption != 0)
                {
                    return;
                }
            }

            // Each id becomes its own EntityTarget tagged with the MailboxMigration type name.
            // Duplicate ids are not merged, and all targets go into a single DeleteRequest.
            var entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(MigrationProxy.WebApi.MailboxMigration).Name;
                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest { Ticket = this.Ticket };
            request.EntityTargets = entityTargets.ToArray();
            var response = this.ExecuteRequest(request);
        }
    }
}
