/*
 * Deletes the hybrid delegate groups whose ids are given, after an optional interactive
 * confirmation. Unless -Force is present, InternalProcess asks the host for Yes or No. It turns
 * each id into an EntityTarget naming the HybridDelegateGroup type and sends them all in one
 * DeleteRequest with the base cmdlet's Ticket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Remove-BT_HybridDelegateGroup

    /// <summary>
    /// <para type="synopsis">
    /// Represents a hybrid delegate group in MigrationWiz.
    /// </para>
    /// <para type="description">
    /// This command removes one or more HybridDelegateGroup object(s).
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group in MigrationWiz.")]
    public class RemoveBTHybridDelegateGroup : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// The field initializer of false means IsPresent is false unless -Force is given, so the
        /// prompt shows by default.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        /// Bound from the pipeline either directly or from an input object's Id property, in both
        /// the Environment and Url parameter sets.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;
        #endregion

        /// <summary>
        /// Since Powershell's ProcessRecord() is "final", we define another method to be "overridden" by inherited cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Prompt for confirmation
            if (!Force.IsPresent)
            {
                var yesChoice = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var noChoice = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var choices = new Collection<ChoiceDescription>() { yesChoice, noChoice };                

                // The last argument makes choice index 1 (No) the default, so accepting the
                // default cancels the deletion.
                var decision = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridDelegateGroup object?", choices, 1);

                // Only index 0, Yes, continues; No or any other result returns before any request
                // is built.
                if (decision != 0)
                {
                    return; // exit if not confirmed
                }
            }

            // create the entity references
            var entityTargets = new List<EntityTarget>();
            // Ids are not de-duplicated, so a repeated id yields a repeated target; an empty array
            // produces a DeleteRequest with no targets.
            foreach (var id in this.Id)
            {
                entityTargets.Add(new EntityTarget()
                {
                    Id = id,
                    EntityName = typeof(HybridDelegateGroup).Name,
                });
            }

            // make the request
            var request = new DeleteRequest()
            {
                Ticket = this.Ticket,
                EntityTargets = entityTargets.ToArray(),
            };
            // The response is neither inspected nor written, so the cmdlet emits no output on
            // success.
            var response = this.ExecuteRequest(request);
        }

    }
    #endregion


}
