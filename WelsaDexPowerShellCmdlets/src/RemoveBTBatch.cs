/*
 * Deletes one or more batches by id after an optional yes/no confirmation. All the ids go to the
 * management service in a single delete request. Each id becomes an EntityTarget tagged with the
 * Batch type name, and nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_Batch")]
    [Description("Represents a batch in MigrationWiz.")]
    public class RemoveBTBatch : BTBaseCmdLet
    {
        /// <summary>
        /// Id is in both parameter sets and takes pipeline input by value or from an Id property,
        /// so piped batch objects can be removed directly.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // Without -Force the host prompt defaults to No (index 1). Any answer other than Yes
            // (index 0) returns before a request is built, so nothing is deleted.
            if (!Force.IsPresent)
            {
                // Configure the yes/no choice.
                var choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };

                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Batch object?", choices, 1) != 0)
                    return;
            }

            var entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();

            // Every id in the array gets its own target. Duplicate ids are not removed, so they
            // reach the request as separate targets.
            foreach (var guid in Id)
            {
                var entityTarget = new ManagementProxy.ManagementService.EntityTarget();
                entityTarget.Id = guid;
                // EntityName is taken from the proxy type's name, so it follows that type and is
                // not a separately maintained string.
                entityTarget.EntityName = typeof(ManagementProxy.ManagementService.Batch).Name;

                entityTargets.Add(entityTarget);
            }

            var delRequest = new ManagementProxy.ManagementService.DeleteRequest()
            {
                Ticket = Ticket,
                EntityTargets = entityTargets.ToArray()
            };

            ExecuteRequest(delRequest);
        }
    }
}
