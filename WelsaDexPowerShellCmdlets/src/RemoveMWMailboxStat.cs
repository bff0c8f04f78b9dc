/*
 * Deletes MailboxStat entities by id by sending one delete request to the service, after asking
 * for confirmation unless -Force is set. Each id becomes a target tagged with the MailboxStat type
 * name, and all targets go out together in a single request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Deletes the entities of type MailboxStat from the given connection.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxStat")]
    [Description("Represents a migration stat.")]
    public class RemoveMWMailboxStat : MWBaseCmdLet
    {
        /// <summary>
        /// Run cmdlet
        /// </summary>
        protected override void InternalProcess()
        {
            if (!this.Force)
            {
                var fullChoice = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object will be deleted");
                var remainChoice = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object won't be deleted");
                var options = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>() { fullChoice, remainChoice };

                // The default choice is index 1 ("No"), so pressing Enter cancels; any answer
                // other than "Yes" (index 0) returns before a request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxStat object?", options, 1) != 0)
                {
                    return;
                }
            }

            var idList = new List<EntityTarget>();
            foreach (var entityId in this.Id)
            {
                var target = new EntityTarget();
                target.Id = entityId;
                // Every target gets the same entity name, taken from the type itself, so the
                // service can tell which entity type each id belongs to.
                target.EntityName = typeof(MigrationProxy.WebApi.MailboxStat).Name;

                idList.Add(target);
            }

            // All ids go in one request, so passing three ids sends one DeleteRequest with three
            // targets.
            var deleteRequest = new DeleteRequest
            {
                Ticket = this.Ticket,
                EntityTargets = idList.ToArray()
            };

            // The response is not read, and nothing is written to the pipeline.
            this.ExecuteRequest(deleteRequest);
        }

        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;
        
        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;
    }
}
