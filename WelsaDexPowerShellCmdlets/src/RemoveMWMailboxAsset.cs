/*
 * Deletes MailboxAsset entities by id, asking for confirmation first unless Force is given.
 * InternalProcess builds one EntityTarget per supplied Guid, each tagged with the MailboxAsset
 * type name. It sends them together in a single DeleteRequest that carries the base class Ticket
 * through ExecuteRequest, and nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{

    /// <summary>
    /// Represents a mailbox asset.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxAsset")]
    [Description("Represents a mailbox asset.")]
    public class RemoveMWMailboxAsset : MWBaseCmdLet
    {
        #region PowerShell Cmdlet Parameters
        /// <summary>
        /// Gets or sets the Id. 
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;  
        #endregion

        protected override void InternalProcess()
        {
            // Without -Force the host is asked to choose; with it the deletion goes ahead at once.
            if (!this.Force.IsPresent)
            {
                var choiceYes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                var choiceNo = new ChoiceDescription("&No", "This means the object won't be deleted");

                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { choiceYes, choiceNo };

                // Prompt the user with the choices above. The default choice is 1 which means №2 "No"
                int userChoice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxAsset object?", choices, 1);

                // Choice 0 is Yes because of the order of the collection. Any other result,
                // including the default No, returns before a request is built, so nothing is
                // deleted.
                if (userChoice != 0)
                {
                    return;
                }
            }

            var entityTargets = new List<EntityTarget>();
            // Duplicate ids are not removed, so the same Guid given twice yields two targets.
            foreach (Guid id in this.Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(MailboxAsset).Name;

                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest
            {
                Ticket = this.Ticket,
                EntityTargets = entityTargets.ToArray()
            };

            this.ExecuteRequest(request);
        }
    }
}
