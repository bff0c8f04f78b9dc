/*
 * Deletes one or more mailbox connectors by id in a single delete request. Unless Force is
 * present, the user must confirm first; declining ends the call without sending anything. Each id
 * becomes an entity target tagged with the connector type name, and all targets go to
 * ExecuteRequest together with the inherited Ticket.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.Generic;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxConnector")]
    [System.ComponentModel.Description("Represents a mailbox connector.")]
    public class RemoveMWMailboxConnector : MWBaseCmdLet
    {
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        override protected void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                var yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                var no = new ChoiceDescription("&No", "This means the object won't be deleted");
                var choices = new System.Collections.ObjectModel.Collection<ChoiceDescription>() { yes, no };
                // The default choice index 1 makes No the answer when the user just presses Enter.
                // Any result other than 0 (Yes) returns before a request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxConnector object?", choices, 1) != 0)
                    return;
            }

            var entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = id;
                // typeof(MailboxConnector).Name yields the string MailboxConnector, which tells
                // the service what kind of entity each id refers to.
                entityTarget.EntityName = typeof(MailboxConnector).Name;
                entityTargets.Add(entityTarget);
            }
            var request = new DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entityTargets.ToArray();
            this.ExecuteRequest(request);
        }
    }
}
