/*
 * Deletes one or more application service entities by Id through the management service, asking
 * for confirmation unless -Force is given. InternalProcess turns each Guid into an EntityTarget
 * named after the ApplicationService type and sends them all in a single DeleteRequest carrying
 * the base cmdlet's Ticket; the response is not inspected.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_ApplicationService")]
    [Description("Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).")]
    public class RemoveBTApplicationService : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Both parameter sets declare Id the same way, so it is mandatory and pipeline-bindable
        /// whichever set is chosen; an array lets one call delete several entities.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        #endregion Cmdlet Parameters

        #region Cmdlet Overrides

        protected override void InternalProcess()
        {
            // Without -Force the user is prompted on each call to InternalProcess.
            if (!Force.IsPresent)
            {
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>(new[] { yes, no });
                // Default choice index 1 is No, so pressing Enter cancels; only 0 (Yes) lets the
                // deletion proceed, and cancelling returns without sending any request.
                int choice = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ApplicationService object?", choices, 1);
                if (choice != 0)
                {
                    return;
                }
            }
            var entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = id;
                // The entity name comes from the proxy type's name, "ApplicationService", so every
                // target names the same entity type.
                entityTarget.EntityName = typeof(ApplicationService).Name;
                entityTargets.Add(entityTarget);
            }
            DeleteRequest deleteRequest = new DeleteRequest();
            deleteRequest.Ticket = this.Ticket;
            deleteRequest.EntityTargets = entityTargets.ToArray();
            this.ExecuteRequest(deleteRequest);
        }

        #endregion Cmdlet Overrides
    }
}
