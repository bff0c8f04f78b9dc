/*
 * Implements Remove-BT_EntityToEventLogMapping: after an optional confirmation prompt, it sends
 * one DeleteRequest naming every bound Id as an EntityToEventLogMapping target. Passing -Force
 * skips the prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Removes the information about an entity to event log mapping.</para>
    /// 
    /// <para type="description">The Remove-BT_EntityToEventLogMapping cmdlet removes information about an entity to event log mapping.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_EntityToEventLogMapping")]
    [Description("Represents a entity to event log mapping in MigrationWiz.")]
    public class RemoveBTEntityToEventLogMapping : BTBaseCmdLet
    {
        /// <summary>
        /// Required in both the Environment and Url parameter sets, and can be filled from the
        /// pipeline or from an Id property on piped objects.
        /// </summary>
        [Parameter(
            ParameterSetName = "Environment",
            Mandatory = true,
            HelpMessage = "The id of the entity to remove.",
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        [Parameter(
            ParameterSetName = "Url",
            Mandatory = true,
            HelpMessage = "The id of the entity to remove.",
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", 
            DontShow = false)]
        public SwitchParameter Force = false;


        /// <summary>
        /// <para type="description">Core internal process method implementation.</para>
        /// </summary>
        protected override void InternalProcess()
        {
            // The prompt runs only when -Force is absent.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceDescriptionYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceDescriptionNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceDescriptionYes, choiceDescriptionNo };

                // Default choice index 1 is No. Any answer other than index 0 (Yes) returns before
                // a request is built.
                if (base.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the EntityToEventLogMapping object?", choices, 1) != 0)
                {
                    return;
                }
            }

            // One EntityTarget per Id, each tagged with the proxy type's name.
            var targets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                targets.Add(new EntityTarget { Id = id, EntityName = typeof(ManagementProxy.ManagementService.EntityToEventLogMapping).Name });
            }

            // Remove these entities
            var deleteRequest = new DeleteRequest() { Ticket = this.Ticket };
            // All targets go into a single DeleteRequest, so an array of Ids is removed in one
            // call to ExecuteRequest.
            deleteRequest.EntityTargets = targets.ToArray();
            ExecuteRequest(deleteRequest);
        }
    }
}
