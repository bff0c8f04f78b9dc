/*
 * Deletes CSV ingestion jobs by Id. Unless Force is given, it first asks for a single Yes/No
 * confirmation. All ids are then sent together in one DeleteRequest, and nothing is written to the
 * pipeline.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Management.Automation;
using System.Collections.Generic;
using System.Management.Automation.Host;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MW_CsvIngestionJob")]
    [Description("Represents a CSV Ingestion Job.")]
    public class RemoveMWCsvIngestionJob : MWBaseCmdLet
    {
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public System.Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // The prompt appears once per InternalProcess call, however many ids are given.
            if (!this.Force.IsPresent)
            {
                var yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                var no = new ChoiceDescription("&No", "This means the object won't be deleted");
                var options = new Collection<ChoiceDescription> { yes, no };

                // The default choice is index 1 (No). Any answer other than Yes (index 0) returns
                // before a request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CsvIngestionJob object?", options, 1) != 0)
                {
                    return;
                }
            }

            var entityTargets = new List<EntityTarget>();
            // Each id becomes one EntityTarget in input order. Duplicate ids are not removed.
            foreach (var id in this.Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(CsvIngestionJob).Name;
                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest { Ticket = this.Ticket, EntityTargets = entityTargets.ToArray() };
            // The response is discarded, so the cmdlet outputs nothing on success.
            this.ExecuteRequest(request);
        }
    }
}
