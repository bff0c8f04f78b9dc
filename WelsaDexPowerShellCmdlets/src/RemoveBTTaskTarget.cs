/*
 * Deletes TaskTarget records by ID after an optional yes/no confirmation on the host.
 * InternalProcess turns each ID into an EntityTarget tagged with the TaskTarget type name. It then
 * sends all of them together in one DeleteRequest, authenticated with the base cmdlet's Ticket,
 * and writes nothing to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_TaskTarget")]
    [Description("Tracks entity records that will be used as a source or as a target for the task action (ex: user, device, anything).")]
    public class RemoveBTTaskTarget : BTBaseCmdLet
    {
        /// <summary>
        /// Id is mandatory in both parameter sets, and binding by property name lets piped objects
        /// that have an Id property supply it.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;
        /// <summary>
        /// When present, Force skips the prompt entirely and goes straight to building the delete
        /// request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        #region BaseCmdLet Method Overrides

        /// <summary>
        /// Processes the commandlet. This method calls one or more service requests based on
        /// the cmdlet's parameters.
        /// </summary>
        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                var yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                var options = new System.Collections.ObjectModel.Collection<ChoiceDescription>
                {
                    yes, no
                };

                // The default choice index 1 points at No, so accepting the default cancels the
                // deletion.
                var choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the TaskTarget object?", options, 1);

                // Any answer other than Yes (index 0) returns before a request is built.
                if (choice != 0)
                {
                    return;
                }
            }
            {
                List<EntityTarget> entityTargets = new List<EntityTarget>();
                // Create our service request
                foreach (var id in this.Id)
                {
                    // Each ID becomes its own EntityTarget, so passing three IDs yields three
                    // targets in a single request.
                    EntityTarget entityTarget = new EntityTarget();
                    entityTarget.Id = id;
                    // Set the object type based on the entity type name
                    entityTarget.EntityName = typeof(TaskTarget).Name;
                    entityTargets.Add(entityTarget);
                }
                var request = new DeleteRequest { Ticket = this.Ticket };
                request.EntityTargets = entityTargets.ToArray();
                // The response is not inspected or written to the pipeline.
                ExecuteRequest(request);
            }
        }
        #endregion
    }
}
