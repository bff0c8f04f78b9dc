/*
 * Deletes one or more MailboxAsset entities by id after an optional interactive confirmation,
 * sending all ids together in a single delete request that carries the inherited Ticket.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    #region Namespaces
    using System;
    using System.Linq;
    using System.Management.Automation;
    using WelsaDex.PowerShell.DTOs.BT;
    using ManagementProxy.ManagementService;
    using Newtonsoft.Json;
    using System.ComponentModel;
    using System.Management.Automation.Host;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    #endregion

    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Remove, "BT_MailboxAsset")]
    [Description("Represents a mailbox asset in MigrationWiz.")]
    public class RemoveBTMailboxAsset : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Takes ids directly or from piped objects with an Id property, and both parameter sets
        /// bind the same array.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public System.Guid[] Id = null;
        #endregion

        #region Parameters

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        #endregion

        #region Methods
        protected override void InternalProcess()
        {
            // Without -Force the host prompts, and the default choice index 1 is No, so pressing
            // Enter cancels.
            if (!this.Force.IsPresent)
            {
                var yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var options = new Collection<ChoiceDescription> { yes, no };

                var choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxAsset object?", options, 1);
                // Any answer other than Yes (index 0) returns before a request is built, so
                // nothing is deleted.
                if (choice != 0)
                {
                    return;
                }
            }

            var entityTargets = new List<EntityTarget>();
            // Each id becomes its own target, all tagged with the type name "MailboxAsset";
            // duplicate ids are kept as given.
            foreach (var entityId in this.Id)
            {
                var entityTarget = new EntityTarget
                {
                    Id = entityId,
                    EntityName = typeof(MailboxAsset).Name,
                };

                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest
            {
                Ticket = this.Ticket,
                EntityTargets = entityTargets.ToArray(),
            };

            // The delete response is discarded and the cmdlet writes nothing to the pipeline.
            ExecuteRequest(request);
        }
        #endregion
    }
}
