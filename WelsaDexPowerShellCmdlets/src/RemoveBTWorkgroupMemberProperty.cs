using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Deletes workgroup member property entities by Id after asking for confirmation. -Force skips
    /// the prompt.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_WorkgroupMemberProperty")]
    [System.ComponentModel.Description("The properties of a system user associated with a workgroup.")]
    public class RemoveBTWorkgroupMemberProperty : BTBaseCmdLet
    {
        /// <summary>The id of the object to remove</summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void InternalProcess()
        {
            // Prompt the users with all the items that will be removed
            if (!this.Force.IsPresent)
            {
                // Order matters: Yes is index 0, and the check below treats only 0 as consent.
                var choices = new Collection<ChoiceDescription>()
                {
                    new ChoiceDescription("&Yes", "This means the object(s) will be deleted"),
                    new ChoiceDescription("&No", "This means the object(s) won't be deleted")
                };
                // The default choice is index 1 (No), so accepting the default or picking anything
                // other than Yes cancels the removal.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the WorkgroupMemberProperty object?", choices, 1) != 0)
                {
                    // Returning here sends no request at all, so nothing is deleted.
                    return;
                }
            }

            // Every target is tagged with the entity type name so the service knows which kind of
            // entity each Id refers to.
            var targets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                targets.Add(new EntityTarget
                {
                    Id = id,
                    EntityName = typeof(WorkgroupMemberProperty).Name
                });
            }

            // Executing the web request;
            var request = new DeleteRequest { Ticket = this.Ticket, EntityTargets = targets.ToArray() };
            // The response is not read; only the call itself matters here.
            this.ExecuteRequest(request);
        }
    }
}
