/*
 * Defines Remove-MW_Mailbox, which deletes mailboxes by id. Unless -Force is given, it asks the
 * host for a yes/no confirmation and stops if the answer is not yes. It then turns each id into an
 * EntityTarget named after the Mailbox type and sends them all in a single DeleteRequest through
 * the base class's ExecuteRequest. Nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Security.Cryptography;


namespace WelsaDex.Powershell.Cmdlets
{
    #region Entity specialized cmdlets
	#region Mailbox Specialized cmdlets
    /// <summary>
    /// Represents the mailbox.
    /// </summary>
	[Cmdlet(VerbsCommon.Remove, "MW_Mailbox")]
    [Description("Represents a mailbox.")]
    public class RemoveMWMailbox : MWBaseCmdLet
    {
    	
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        /// <summary>
        /// Processes the object given by the user.
        /// </summary>
        protected override void InternalProcess()
        {
            // With -Force present, the prompt is skipped and deletion goes ahead directly.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription yesChoice = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription noChoice = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { yesChoice, noChoice };
                // The default choice index is 1 ("No"), so simply pressing Enter declines. Only a
                // return of 0, meaning "Yes", lets execution continue.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Mailbox object?", choices, 1) != 0)
                {
                    // Returning here sends nothing, because no request has been built yet.
                    return;
                }
            }

            var entityTargets = new List<MigrationProxy.WebApi.EntityTarget>();
            // Ids are not deduplicated. Each entry, repeated or not, produces its own target in
            // the same request.
            foreach (Guid id in this.Id)
            {
                MigrationProxy.WebApi.EntityTarget entityTarget = new MigrationProxy.WebApi.EntityTarget();
                entityTarget.Id = id;
                // Type.Name gives the simple class name, Mailbox, without its namespace. That
                // string tells the service which kind of entity each id refers to.
                entityTarget.EntityName = typeof(MigrationProxy.WebApi.Mailbox).Name;
                entityTargets.Add(entityTarget);
            }

            MigrationProxy.WebApi.DeleteRequest request = new MigrationProxy.WebApi.DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entityTargets.ToArray();
            // The response is discarded, so only an exception from ExecuteRequest would show that
            // a deletion failed.
            this.ExecuteRequest(request);
        }
    }

    #endregion
    #endregion
}
