/*
 * Deletes one or more mailbox stat entities by id after an optional yes/no prompt. The ids are
 * turned into EntityTarget records naming the MailboxStat type and sent together in a single
 * DeleteRequest with the inherited Ticket; nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using ManagementProxy.ManagementService;
using MailboxStat = ManagementProxy.ManagementService.MailboxStat;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_MailboxStat")]
    [Description("Represents a mailbox stat.")]
    public class RemoveBTMailboxStat : BTBaseCmdLet
    {
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        protected override void InternalProcess()
        {
            //Ask confirmation from user
            if (this.Force.IsPresent == false)
            {
                var choiceDescriptionYes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var choiceDescriptionNo = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var choices = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription> { choiceDescriptionYes, choiceDescriptionNo };
                // The last argument makes No, at index 1, the default choice; any answer other
                // than Yes at index 0 returns before a request is built.
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxStat object?", choices, 1) != 0)
                {
                    return;
                }
            }

            var entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                // EntityName is the short name of the service's MailboxStat type, so every target
                // in this request points at that entity kind; duplicate ids are added as given.
                var entityTarget = new EntityTarget { Id = id, EntityName = typeof(MailboxStat).Name };
                entityTargets.Add(entityTarget);
            }
            var request = new DeleteRequest { Ticket = this.Ticket, EntityTargets = entityTargets.ToArray() };
            // The response is not read, so a successful delete produces no output.
            this.ExecuteRequest(request);
        }
    }
}
