/*
 * Removes automation log entities by id, after an optional interactive confirmation. Without
 * -Force the user is prompted, and any answer other than Yes ends the call with nothing sent.
 * Otherwise each id becomes an entity target naming the AutomationLog type, and all targets go out
 * together in one delete request carrying the session ticket.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_AutomationLog")]
    [Description("Automation log.")]
    public class RemoveBTAutomationLog : BTBaseCmdLet
    {
        /// <summary>
        /// Id is mandatory in both parameter sets and can be fed from the pipeline, either as Guids
        /// or from the Id property of incoming objects.
        /// </summary>
        [Parameter(ParameterSetName = "Environment" , Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url" , Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                // Initialize.
                ChoiceDescription Yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription No = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> options = new Collection<ChoiceDescription>() { Yes, No };
                // The default choice index 1 is No, so pressing Enter cancels the delete. Only
                // index 0, which is Yes, lets the removal go ahead.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the AutomationLog object?", options, 1) != 0)
                    return;
            }

            // Build a list of targets to remove.
            List<EntityTarget> entityTargets = new List<EntityTarget>();
            foreach (Guid id in this.Id)
                entityTargets.Add(new EntityTarget { Id = id, EntityName = typeof(AutomationLog).Name });

            DeleteRequest deleteRequest = new DeleteRequest 
            { 
                Ticket = this.Ticket, 
                EntityTargets = entityTargets.ToArray()
            };
            DeleteResponse deleteResponse = (DeleteResponse)this.ExecuteRequest(deleteRequest);
        }
    }
}
