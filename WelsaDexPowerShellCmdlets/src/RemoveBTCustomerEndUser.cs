/*
 * Deletes one or more customer end users by ID through the management service after an optional
 * confirmation prompt. InternalProcess asks the host for a Yes/No choice unless -Force is given.
 * It then turns each supplied Guid into an EntityTarget named after the CustomerEndUser type and
 * sends them all in one DeleteRequest with the inherited Ticket. The response is not read.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Host;
    using WelsaDex.PowerShell.DTOs.BT;

    /// <summary>
    /// Represents an MSPC customer end user.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_CustomerEndUser")]
    [Description("Represents an MSPC customer end user.")]
    public class RemoveBTCustomerEndUser : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Declared in both the Environment and Url parameter sets, so the IDs are required
        /// whichever set is chosen. They can come from the pipeline either as raw Guids or from an
        /// object's Id property.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// Only IsPresent is checked below, so the false initializer just matches the switch's
        /// default state.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        #endregion

        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };

                // Default choice index 1 is No, so pressing Enter cancels, and only 0 (Yes) lets
                // the deletion go on.
                int result = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the " + typeof(ManagementProxy.ManagementService.CustomerEndUser).Name + " object?", choices, 1);
                if (result != 0)
                {
                    return;
                }
            }

            List<ManagementProxy.ManagementService.EntityTarget> entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();
            // Every ID gets its own target whose EntityName is the simple type name
            // "CustomerEndUser". For example, three IDs yield three targets in a single request.
            foreach (Guid Idlocal in Id)
            {                
                entityTargets.Add(new ManagementProxy.ManagementService.EntityTarget
                {
                    Id = Idlocal,
                    EntityName = typeof(ManagementProxy.ManagementService.CustomerEndUser).Name
                });
            }

            ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest()
            {
                Ticket = this.Ticket,
            };

            request.EntityTargets = entityTargets.ToArray();

            this.ExecuteRequest(request);
        }
    }
}
