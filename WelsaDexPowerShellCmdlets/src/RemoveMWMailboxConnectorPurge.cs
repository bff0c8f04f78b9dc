/*
 * Deletes mailbox connector purge records by id, asking the host for confirmation first unless
 * -Force is present. Each id becomes an EntityTarget named after the MailboxConnectorPurge type,
 * and all targets go to the server in one DeleteRequest through ExecuteRequest. Nothing is written
 * to the pipeline.
 */
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;
using System;
using System.Collections.Generic;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxConnectorPurge")]
    [Description("Represents a to-be-purged/purge-notified mailbox connector.")]
    public class RemoveMWMailboxConnectorPurge : MWBaseCmdLet
    {
        [Parameter(Mandatory=true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        
        protected override void InternalProcess()
        {
            // IsPresent is checked, so the prompt is skipped whenever -Force is supplied.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription yesChoice = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription noChoice = new ChoiceDescription("&No", "This means the object won't be deleted");
       
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { yesChoice, noChoice };
                // The prompt appears once per invocation, not once per id. The default of index 1
                // (No) means Enter cancels, and any answer other than 0 returns without sending
                // anything.
                int result = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxConnectorPurge object?", choices, 1);
                if (result != 0)
                {
                    return;
                }
            }

            List<EntityTarget> targets = new List<EntityTarget>();
            foreach (Guid id in this.Id)
            {
                EntityTarget target = new EntityTarget();
                target.Id = id;
                // The entity name is taken from the type, so it stays equal to the class name used
                // by the other MailboxConnectorPurge cmdlets.
                target.EntityName = typeof(MailboxConnectorPurge).Name;
                targets.Add(target);
            }

            DeleteRequest deleteRequest = new DeleteRequest();
            deleteRequest.Ticket = this.Ticket;
            deleteRequest.EntityTargets = targets.ToArray();

            // Every target travels in this single request, and the response is discarded.
            this.ExecuteRequest(deleteRequest);
        }
    }
}
