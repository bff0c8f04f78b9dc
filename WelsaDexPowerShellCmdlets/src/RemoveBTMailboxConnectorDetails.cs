/*
 * Deletes the mailbox connector details entities whose ids are given, in one delete request.
 * Unless -Force is passed, the user is asked to confirm first. Each id becomes an entity target
 * that names the entity type by its class name. The service's response is not used, and nothing is
 * written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Cmdlet that removes a mailbox connector for MigrationWiz.</para>
    /// 
    /// <para type="description">The Remove-BT_MailboxConnectorDetails cmdlet represents a mailbox connector in MigrationWiz.</para>
    ///     
    /// <example>
    /// <para>This example demonstrates how to remove the mailbox connector for MigrationWiz.</para>
    /// <code language="powershell">
    /// <![CDATA[Remove-BT_MailboxConnectorDetails -Id $id -Force]]>
    /// </code>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_MailboxConnectorDetails")]
    [Description("Represents a mailbox connector in MigrationWiz.")]
    public class RemoveBTMailboxConnectorDetails : BTBaseCmdLet
    {
        #region PowerShell Cmdlet Parameters
        /// <summary>
        /// Defaults to false, so the confirmation prompt appears unless the caller passes -Force.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;
        #endregion

        /// <summary>
        /// The parameter is declared identically in both parameter sets, so it is mandatory
        /// whichever set is chosen.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Environment")]
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Url")]
        public Guid[] Id;

        protected override void InternalProcess()
        {
            if (!this.Force)
            {
                var choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var choices = new System.Collections.ObjectModel.Collection<ChoiceDescription> { choiceYes, choiceNo };
                // PromptForChoice returns the index of the chosen option. The default index 1 is
                // "No", so pressing Enter cancels. Any answer other than index 0 returns before a
                // request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxConnectorDetails object?", choices, 1) != 0)
                {
                    return;
                }
            }

            List<EntityTarget> entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                // EntityName carries the type's class name so the delete request identifies the
                // entity type. Duplicate ids are not removed and each yields its own target.
                var entityTarget = new EntityTarget() { Id = id, EntityName = typeof(MailboxConnectorDetails).Name };

                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest { Ticket = this.Ticket };
            request.EntityTargets = entityTargets.ToArray();

            // The response is discarded, so a successful delete produces no output.
            this.ExecuteRequest(request);
        }
    }
}
