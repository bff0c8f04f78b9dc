/*
 * Deletes Team entities by id through the management service, asking for confirmation first unless
 * Force is set. InternalProcess builds one EntityTarget per id and sends them all in a single
 * DeleteRequest with the base cmdlet's Ticket; the response is not read and nothing is written to
 * the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;

using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">
    /// Represents an MSPC team.
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_Team")]
    [System.ComponentModel.Description(@"Represents an MSPC team.")]
    public class RemoveBTTeam : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// Force is declared without a parameter set, so it can be used with both the Environment
        /// and Url sets.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        #endregion

        /// <summary>
        /// Processes process record.
        /// </summary>
        protected override void InternalProcess()
        {
            if (!Force.IsPresent)
            {
                var yes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var no = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object(s) won't be deleted");

                var options = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>(new[] {yes, no});
                // Yes is index 0 and No is index 1 because of their order in options;
                // defaultChoice 1 makes No the default answer.
                var choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Team object?", options, defaultChoice: 1);

                // Any answer other than Yes returns before a request is built, so nothing is
                // deleted.
                if (choice != 0)
                {
                    return;
                }
            }

            var entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = id;
                // The service is told the entity kind by the Team proxy type's name.
                entityTarget.EntityName = typeof(Team).Name;
                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest();
            request.Ticket = this.Ticket;
            // Every id goes into one request rather than one call per id.
            request.EntityTargets = entityTargets.ToArray();
            this.ExecuteRequest(request);
        }
    }
}
