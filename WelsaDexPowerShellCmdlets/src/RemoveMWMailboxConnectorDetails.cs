/*
 * Deletes MailboxConnectorDetails entities by ID after an interactive confirmation that -Force
 * skips. InternalProcess builds one EntityTarget per given Guid, each named with the
 * MailboxConnectorDetails type name. It sends them together in a single DeleteRequest carrying the
 * base cmdlet's Ticket, and nothing is written to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using System.ComponentModel;
    using System.Management.Automation;
    using System.Management.Automation.Host;

    using MigrationProxy.WebApi;

    /// <summary>
    /// Removes items.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxConnectorDetails"), Description("Represents a mailbox connector.")]
    public class RemoveMWMailboxConnectorDetails : MWBaseCmdLet
    {
        #region Cmdlet Parameters

        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public System.Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        #endregion

        #region Cmdlet Process Record

        protected override void InternalProcess()
        {
            // Without -Force the host asks the user, with index 1, No, as the default choice.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription optionYes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription optionNo = new ChoiceDescription("&No", "This means the object won't be deleted");
                // The order of this collection fixes the indices 0 for Yes and 1 for No that the
                // prompt check relies on.
                Collection<ChoiceDescription> options = new Collection<ChoiceDescription>() { optionYes, optionNo };

                // Only index 0, Yes, continues. Any other answer returns before a request is
                // built, so nothing is deleted.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxConnectorDetails object?", options, /* No */ 1) != /* Yes */ 0)
                {
                    return;
                }
            }
                        
            List<EntityTarget> entityTargets = new List<EntityTarget>();
            // Duplicate IDs are not merged; each produces its own target.
            foreach (var target in Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                
                entityTarget.Id = target;
                // Get the entity name of the thing we want to delete
                entityTarget.EntityName = typeof(MailboxConnectorDetails).Name;

                // Add the target to the list.
                entityTargets.Add(entityTarget);
            }

            DeleteRequest request = new DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entityTargets.ToArray();

            // All targets go in one request, and the response is neither read nor written out.
            this.ExecuteRequest(request);
        }

        #endregion
    }
}
