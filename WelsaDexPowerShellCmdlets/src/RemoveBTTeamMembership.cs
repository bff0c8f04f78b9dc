/*
 * Deletes one or more team membership entities, given by Id, in a single DeleteRequest sent
 * through ExecuteRequest. Unless Force is present, the user must first answer Yes to a
 * confirmation prompt.
 */
using WelsaDex.PowerShellCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a membership between an MSPC team and a system user.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_TeamMembership")]
    [Description("Represents a membership between an MSPC teamMembership and a system user.")]
    public class RemoveBTTeamMembership : BTBaseCmdLet
    {
        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, HelpMessage = "The id of the entity to remove.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;
        #region core support
        #endregion core support
        /// <summary>
        /// Execute the Cmdlet
        /// </summary>
        protected override void InternalProcess()
        {
            if (!Force.IsPresent)
            {
                System.Management.Automation.Host.ChoiceDescription yes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                System.Management.Automation.Host.ChoiceDescription no = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object(s) won't be deleted");

                System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription> choices = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>() { yes, no };
                // The last argument makes index 1 (No) the default choice, so accepting the
                // default cancels the deletion.
                int PromptResponse = base.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the TeamMembership object?", choices, 1);

                // Any answer other than Yes, which is index 0, returns before a request is built,
                // so nothing is sent.
                if (PromptResponse != 0)
                {
                    return;
                }
            }

            List<ManagementProxy.ManagementService.EntityTarget> deleteTargets = new List<ManagementProxy.ManagementService.EntityTarget>();

            // One EntityTarget is made per Id, in input order and with duplicates kept, each
            // tagged with the entity name TeamMembership.
            foreach (var id in this.Id)
            {
                deleteTargets.Add(new ManagementProxy.ManagementService.EntityTarget()
                {
                    Id = id,
                    EntityName = typeof(ManagementProxy.ManagementService.TeamMembership).Name
                });
            }

            // All targets travel in one request together with the caller's Ticket; the result of
            // ExecuteRequest is not examined here.
            var request = new ManagementProxy.ManagementService.DeleteRequest()
            {
                Ticket = this.Ticket,
                EntityTargets = deleteTargets.ToArray()
            };

            this.ExecuteRequest(request);
        }
    }
}
