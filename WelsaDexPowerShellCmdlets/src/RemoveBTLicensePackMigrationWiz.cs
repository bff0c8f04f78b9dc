/*
 * Deletes license pack records by id through the management service after an optional
 * confirmation. InternalProcess asks the host user to confirm unless -Force is given. It then
 * turns every GUID in Id into an EntityTarget naming the LicensePackMigrationWiz entity type and
 * sends them together in one DeleteRequest with the inherited Ticket. Nothing is written to the
 * pipeline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using WelsaDex.PowerShell.DTOs;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Remove an existing LicensePackMigrationWiz object.</para>
    /// <para type="description">This cmdlet removes an existing LicensePackMigrationWiz object.</para>
    /// <example>
    /// <para>Not Supported.</para>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_LicensePackMigrationWiz"), Description("Represents a license pack in MigrationWiz.")]
    public class RemoveBTLicensePackMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// <para type="description">This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // Without -Force the host prompts, and the default index 1 is No. PromptForChoice
            // returns the chosen index, and any value other than 0 (Yes) returns before a request
            // is built, so pressing Enter deletes nothing.
            if (Force.IsPresent == false)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the LicensePackMigrationWiz object?", choices, 1) != 0)
                {
                    return;
                }
            }

            // Targets are gathered first so that all ids go out in a single delete call rather
            // than one call per id.
            List<ManagementProxy.ManagementService.EntityTarget> entityTargetsToDelete = new List<ManagementProxy.ManagementService.EntityTarget>();
            // Each supplied id becomes one target, in order; a repeated id gives a repeated
            // target.
            foreach (Guid currentId in this.Id)
            {
                ManagementProxy.ManagementService.EntityTarget newTarget = new ManagementProxy.ManagementService.EntityTarget();
                newTarget.Id = currentId;
                // The entity name is the proxy class's simple type name, which tells the service
                // the entity type each id belongs to.
                newTarget.EntityName = typeof(ManagementProxy.ManagementService.LicensePackMigrationWiz).Name;
                entityTargetsToDelete.Add(newTarget);
            }

            // Create our delete request to execute
            var request = new ManagementProxy.ManagementService.DeleteRequest()
            {
                Ticket = Ticket,
                EntityTargets = entityTargetsToDelete.ToArray(),
            };

            // Execute our request
            ExecuteRequest(request);
        }
    }
}
