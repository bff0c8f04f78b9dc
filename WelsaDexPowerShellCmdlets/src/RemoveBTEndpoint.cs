/*
 * Deletes Endpoint entities by id. Unless Force is given, the host user is first asked to confirm,
 * and declining ends the call before any request is built. Each id then becomes an entity target
 * tagged with the Endpoint type name. All targets go in one delete request that carries the Ticket
 * held by the base cmdlet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_Endpoint")]
    [Description(@"Represents an external endpoint that we support in MSPC 
            (e.g. O365, G Suite, Exchange 2007, Azure Storage, DropBox…)
            along with its configuration (admin credentials, container name, domains).")]
    public class RemoveBTEndpoint : BTBaseCmdLet
    {
        /// <summary>
        /// Mandatory in both parameter sets and accepted from the pipeline, either directly or from
        /// an input object's Id property.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // Provide a prompt when trying to remove an object since it's not quite easy to retrieve the object again 
            // once it's removed. Users can suppress this confirmation prompt by passing in Force parameter.
            if (!this.Force.IsPresent)
            {
                var yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var options = new System.Collections.ObjectModel.Collection<ChoiceDescription>() { yes, no };
                // The default choice is index 1 (No), so pressing Enter without choosing cancels
                // the deletion.
                var userChoice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Endpoint object?", options, 1); // 1 means the choice of No
                // Any answer other than index 0 returns without sending a request, so nothing is
                // deleted and nothing is written to the pipeline.
                if (userChoice != 0) // 0 means Yes
                {
                    return;
                }
            }

            var entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();

            foreach (var id in this.Id)
            {
                // The server needs the entity kind as well as the id, so each target is tagged
                // with the Endpoint proxy class name.
                entityTargets.Add(new ManagementProxy.ManagementService.EntityTarget { Id = id, EntityName = typeof(ManagementProxy.ManagementService.Endpoint).Name });
            }

            // All ids are deleted through a single request rather than one call per id.
            var request = new ManagementProxy.ManagementService.DeleteRequest { Ticket = this.Ticket, EntityTargets = entityTargets.ToArray() };
            this.ExecuteRequest(request);
        }
    }
}
