/*
 * Asks for confirmation unless -Force is given, then sends one delete request to the management
 * service that names every supplied hybrid mailbox id. Each Guid becomes an EntityTarget tagged
 * with the HybridMailbox entity name, and the targets travel together with the inherited Ticket
 * through ExecuteRequest; nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Delete entities.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_HybridMailbox")]
	[Description("Represents a hybrid mailbox in MigrationWiz.")]
	public class RemoveBTHybridMailbox : BTBaseCmdLet
    {
        /// <summary>
        /// Id of the entity to remove.
        /// </summary>
		[Parameter(ParameterSetName = "Environment",  Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url",          Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public Guid[]                           Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its
        /// operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// Main code.
        /// </summary>
        protected override void InternalProcess()
        {
            // Confirm the removal.
            if (!Force.IsPresent)
            {
                // Choice index 0 is Yes and index 1 is No; the ampersands make Y and N the
                // hotkeys.
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>()
                {
                    new ChoiceDescription("&Yes", "This means the object(s) will be deleted"),
                    new ChoiceDescription("&No", "This means the object(s) won't be deleted")
                };
                // The last argument, 1, makes No the default, so pressing Enter cancels; only an
                // answer of 0 (Yes) lets the deletion go ahead.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridMailbox object?", choices, 1) != 0)
                {
                    // Returning here sends no request at all, so none of the ids in this call are
                    // deleted.
                    return;
                }
            }

            // Issue delete request.
            List<ManagementProxy.ManagementService.EntityTarget> lstentitytarget = new List<ManagementProxy.ManagementService.EntityTarget>();
            // Ids are not deduplicated, so a repeated Guid becomes a second target in the same
            // request.
            foreach (Guid g in this.Id)
            {
                ManagementProxy.ManagementService.EntityTarget EntityTarget = new ManagementProxy.ManagementService.EntityTarget();
                EntityTarget.Id = g;
                // nameof yields the plain string "HybridMailbox", which tells the service which
                // entity type each id belongs to; renaming the proxy class changes this string as
                // well.
                EntityTarget.EntityName= nameof(ManagementProxy.ManagementService.HybridMailbox); 
                lstentitytarget.Add(EntityTarget);
            }
            ManagementProxy.ManagementService.DeleteRequest deleteRequest = new ManagementProxy.ManagementService.DeleteRequest();
            deleteRequest.Ticket = this.Ticket;
            deleteRequest.EntityTargets = lstentitytarget.ToArray();
            // The response is discarded, so a removal that succeeds writes nothing to the
            // pipeline.
            this.ExecuteRequest(deleteRequest);
        }
    }
}
