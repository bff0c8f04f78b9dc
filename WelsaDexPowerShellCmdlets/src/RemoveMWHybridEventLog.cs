/*
 * Deletes one or more hybrid event log entities by ID, after an optional confirmation prompt.
 * InternalProcess asks the host once unless -Force is present. It then wraps every supplied Id in
 * an EntityTarget and sends all of them in a single DeleteRequest, writing nothing to the
 * pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using MigrationProxy.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid event log.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_HybridEventLog")]
    [System.ComponentModel.Description("Represents a hybrid event log.")]
    public class RemoveMWHybridEventLog : MWBaseCmdLet
    {
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
#pragma warning restore 1591
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter Force = false;

        /// <summary>
        /// InternalProcess method.
        /// </summary>
        protected override void InternalProcess()
        {
            // -Force skips the prompt entirely. Without it, the caller must choose Yes for
            // anything to be deleted.
            if (!this.Force.IsPresent)
            {
                // prompt for confirmation
                var confirmation = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object will be deleted");
                var abandonment = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object won't be deleted");

                var options = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>
                    {
                        confirmation,
                        abandonment
                    };

                // The default choice is index 1, which is No, so just pressing Enter cancels. Any
                // answer other than 0, which is Yes, returns before a request is built, so no Id
                // is deleted.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridEventLog object?", options, 1) != 0)
                {
                    return;
                }
            }

            // build the entity targets
            var entityTargets = new List<EntityTarget>();
            // Each Id becomes its own target, in order and including duplicates. All targets share
            // the entity name HybridEventLog.
            foreach (var id in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(HybridEventLog).Name;
                entityTargets.Add(entityTarget);
            }

            // build the delete request
            DeleteRequest request = new DeleteRequest();
            request.Ticket = this.Ticket;
            // All targets go out in one request. The response from the call below is discarded, so
            // the cmdlet writes no output.
            request.EntityTargets = entityTargets.ToArray();

            // execute the request
            ExecuteRequest(request);
        }
    }
}
