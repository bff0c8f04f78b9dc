/*
 * Deletes csv upload jobs by id, after an interactive confirmation that the Force switch skips.
 * All ids go into one delete request that carries the session ticket. Nothing is written to the
 * pipeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MW_CsvUploadJob")]
    [Description("Represents a csv upload job, and one hybrid project may contain one csv upload job.")]
    public class RemoveMWCsvUploadJob : WelsaDex.Powershell.Cmdlets.MWBaseCmdLet
    {

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public System.Guid[] Id;

        /// <summary>
        /// The processing logic for this cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // The prompt's default choice is index 1 (No). Any answer other than Yes (index 0)
            // returns before a request is built, so nothing is deleted.
            if (!Force.IsPresent)
            {
                // Prompt for Yes or No, default to No
                var yesChoice = new ChoiceDescription("&Yes", "This means the object will be deleted");
                var noChoice = new ChoiceDescription("&No", "This means the object won't be deleted");
                var choices = new Collection<ChoiceDescription>() { yesChoice, noChoice };
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CsvUploadJob object?", choices, 1) != 0) return;
            }

            var entityTargets = new List<MigrationProxy.WebApi.EntityTarget>();

            // Each id becomes a target tagged with the CsvUploadJob entity name, so a single
            // request can remove several jobs.
            foreach (var id in this.Id)
                entityTargets.Add(new MigrationProxy.WebApi.EntityTarget { Id = id, EntityName = typeof(MigrationProxy.WebApi.CsvUploadJob).Name });

            var deleteRequest = new MigrationProxy.WebApi.DeleteRequest();
            deleteRequest.Ticket = this.Ticket;
            deleteRequest.EntityTargets = entityTargets.ToArray();
            // The response is discarded.
            this.ExecuteRequest(deleteRequest); 
        }
    }
}
