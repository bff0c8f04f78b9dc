/*
 * Deletes entity-to-event-log mapping records by Id after an interactive confirmation, which
 * -Force skips. InternalProcess builds one EntityTarget per supplied Id, each named
 * EntityToEventLogMapping, and sends them all in a single DeleteRequest with the base class's
 * Ticket. Nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Management.Automation.Runspaces;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Web;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets {
    [Cmdlet(VerbsCommon.Remove, "MW_EntityToEventLogMapping")]
    [Description("Represents a mapping of entity to event log.")]
    public class RemoveMWEntityToEventLogMapping : MWBaseCmdLet {

#region Parameters
            
        /// <summary>
        /// <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;
        
        /// <summary>
        /// <para type="description">This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

#endregion

        protected override void InternalProcess() {
            if(!Force.IsPresent) {
                var yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                var no = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>(new[] { yes, no });
                // The last argument makes No (index 1) the default choice. Any answer other than
                // Yes (index 0) returns without contacting the service.
                if(Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the EntityToEventLogMapping object?", choices, 1) != 0) {
                    return;
                }
            }

            var entities = new List<MigrationProxy.WebApi.EntityTarget>();
            // Duplicate Ids are not removed, so each occurrence produces its own target in the
            // request.
            foreach(var currentId in this.Id) {
                var entityTarget = new MigrationProxy.WebApi.EntityTarget();
                entityTarget.Id = currentId;
                entityTarget.EntityName = typeof(MigrationProxy.WebApi.EntityToEventLogMapping).Name;
                entities.Add(entityTarget);
            }
            
            var request = new MigrationProxy.WebApi.DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entities.ToArray();
            // The response is discarded, so a successful deletion produces no output.
            this.ExecuteRequest(request);
        }
    }
}
