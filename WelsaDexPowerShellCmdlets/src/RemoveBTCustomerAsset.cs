/*
 * Deletes CustomerAsset entities by id after an optional confirmation. Unless -Force is present,
 * the user is asked Yes or No. Every Guid in Id then becomes an EntityTarget, and all of them are
 * sent together in one DeleteRequest through ExecuteRequest.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Management.Automation;
    using System.Management.Automation.Host;
    using System.Security;
    using WelsaDex.PowerShell.DTOs.BT;
    using ObteNix;
    using ManagementProxy.ManagementService;

    /// <summary>
    /// Represents a customer asset reset request.
    /// </summary>
    [CmdletAttribute(VerbsCommon.Remove, "BT_CustomerAsset")]
    [Description("Represents a customer asset reset request.")]
    public class RemoveBTCustomerAsset : BTBaseCmdLet
    {
        /// <summary>
        /// The Id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts when bypassing them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// Internal process method for BTRemove-CustomerAsset.
        /// </summary>
        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { yes, no };

                // The default choice is index 1, No, so pressing Enter or choosing No returns
                // before any request is built. Only index 0, Yes, continues to the delete.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CustomerAsset object?", choices, 1) != 0)
                {
                    return;
                }
            }

            List<EntityTarget> entityTargets = new List<EntityTarget>();

            // Each Guid yields its own target, all named "CustomerAsset"; for example, three ids
            // give three targets in a single delete call.
            foreach (Guid identifier in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = identifier;
                entityTarget.EntityName = typeof(ManagementProxy.ManagementService.CustomerAsset).Name;
                entityTargets.Add(entityTarget);
            }

            var request = new ManagementProxy.ManagementService.DeleteRequest();
            request.Ticket = this.Ticket;
            // The Ticket from the base class travels with the request, as it does in the retrieve
            // and update cmdlets.
            request.EntityTargets = entityTargets.ToArray();

            this.ExecuteRequest(request);
        }
    }
}
