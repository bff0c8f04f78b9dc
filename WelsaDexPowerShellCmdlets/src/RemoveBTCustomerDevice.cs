/*
 * Removes customer device entities by id after an optional yes/no prompt on the host. Each
 * supplied Guid becomes one delete target tagged with the CustomerDevice entity name. All targets
 * are then sent together in a single delete request through the base class's ExecuteRequest. Only
 * the Force switch skips the prompt, and declining the prompt ends the call before any request is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a remove BT MSPC device (computer, tablet, smartphone...).
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_CustomerDevice")]
    [Description("Represents an MSPC device (computer, tablet, smartphone...).")]
    public class RemoveBTCustomerDevice : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Bound in both parameter sets and fillable from the pipeline either as Guid values or
        /// from an input object's Id property, so device objects piped in from another cmdlet can
        /// feed it directly.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public System.Guid[] Id;

        

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        #endregion

        #region Functions
        protected override void InternalProcess()
        {
            // Check for confirmation if this is an environment removing
            if (!Force.IsPresent)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };
                // PromptForChoice returns the index of the picked choice, so 0 is Yes; passing 1
                // as the default index makes pressing Enter mean No, and any result other than 0
                // leaves without contacting the service.
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CustomerDevice object?", choices, 1) != 0) // Default is put at No
                {
                    return;
                }
            }

            var entitiesToDelete = new List<ManagementProxy.ManagementService.EntityTarget>();
            foreach (var objectIdToDelete in Id)
            {
                // typeof(...).Name yields the simple name "CustomerDevice", which tells the
                // service what kind of entity each id refers to; ids are not deduplicated, so a
                // repeated Guid produces two targets.
                var entityToDelete = new ManagementProxy.ManagementService.EntityTarget() { Id = objectIdToDelete, EntityName = typeof(ManagementProxy.ManagementService.CustomerDevice).Name };
                entitiesToDelete.Add(entityToDelete);
            }

            var request = new ManagementProxy.ManagementService.DeleteRequest { Ticket = Ticket, EntityTargets = entitiesToDelete.ToArray() };

            ExecuteRequest(request);
        }
        #endregion
    }
}
