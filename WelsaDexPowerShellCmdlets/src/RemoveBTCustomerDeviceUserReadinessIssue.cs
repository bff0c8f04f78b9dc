using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents the readiness issues for a user, a device, or a device user.</para>
    /// <para type="description">Represents the readiness issues for a user, a device, or a device user.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_CustomerDeviceUserReadinessIssue")]
    [Description("Represents the readiness issues for a user, a device, or a device user.")]
    public class RemoveBTCustomerDeviceUserReadinessIssue : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "Environment", ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = "Url", ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        public System.Guid[] Id;

        /// <summary>
        /// <para type="description">This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        /// Asks for confirmation unless Force is present, then deletes every given ID in one
        /// request.
        /// </summary>
        protected override void InternalProcess()
        {
            if (false == Force.IsPresent)
            {
                // Configure the choice built in type.
                var yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                // No is listed second, at index 1, which is the default passed to the prompt
                // below.
                var no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                // Create a collection and put the built in types values in it
                var choices = new System.Collections.ObjectModel.Collection<ChoiceDescription> { yes, no };
                // The default choice of 1 means that accepting the prompt without picking cancels
                // the delete.
                var choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CustomerDeviceUserReadinessIssue object?", choices, 1);
                // Any answer other than Yes at index 0 returns before any request is built, so
                // nothing is deleted.
                if (choice != 0)
                    return;
            }

            var request = new ManagementProxy.ManagementService.DeleteRequest()
            {
                Ticket = this.Ticket,
            };

            var entities = new List<ManagementProxy.ManagementService.EntityTarget>();
            // An empty ID array sends a delete request with no targets.
            foreach (var id in Id)
            {
                var entityTarget = new ManagementProxy.ManagementService.EntityTarget();
                entityTarget.Id = id;
                // The entity name comes from the service type's name, so the target names the same
                // entity type that the update and create cmdlets send.
                entityTarget.EntityName = typeof(ManagementProxy.ManagementService.CustomerDeviceUserReadinessIssue).Name;
                entities.Add(entityTarget);
            }

            {
                request.EntityTargets = entities.ToArray();
                this.ExecuteRequest(request);
            }
        }
    }
}
