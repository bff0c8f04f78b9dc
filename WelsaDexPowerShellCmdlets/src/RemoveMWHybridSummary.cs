/*
 * Deletes HybridSummary entities by id after a yes/no confirmation, unless Force is given. Every
 * id becomes an EntityTarget, and all targets go to the service in one DeleteRequest. Nothing is
 * written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Security.Cryptography;
using System.Web;

using MigrationProxy.WebApi;

using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MW_HybridSummary")]
    [System.ComponentModel.Description(@"Represents a hybrid summary.")]
    public class RemoveMWHybridSummary : MWBaseCmdLet
    {
        /// <summary>
        /// Each element names one HybridSummary to delete.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = @"The id of the entity to remove.")]
        public Guid[] Id;
        [Parameter(Mandatory = false, HelpMessage = @"This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> options = new Collection<ChoiceDescription> { yes, no };
                // Default choice index 1 is No, so accepting the default or picking No returns
                // before any request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridSummary object?", options, 1) != 0)
                {
                    return;
                }
            }

            List<EntityTarget> entityTargets = new List<EntityTarget>();
            // Ids are not de-duplicated, so a repeated id yields a repeated target.
            foreach (Guid id in Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(HybridSummary).Name;
                entityTargets.Add(entityTarget);
            }

            DeleteRequest deleteRequest = new DeleteRequest()
            {
                Ticket = this.Ticket,
                EntityTargets = entityTargets.ToArray()
            };
            // The response is neither read nor written out.
            this.ExecuteRequest(deleteRequest);
        }
    }
}
