using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;

using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Remove-BTProjectStats

    /// <summary>
    /// Cmdlet that deletes an existing object <see cref="RemoveBTProjectStats" />.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_ProjectStats")]
    [Description("Statistics on a customer's project (campaign in SA, mailbox migration in MW, etc).")]
    public class RemoveBTProjectStats : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Id of the entity.<br />
        /// Parameter is as - Mandatory.<br />
        /// Parameter is as - ValueFromPipeline.<br />
        /// Parameter is as - ValueFromPipelineByPropertyName.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts when the cmdLet is over a single entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        #endregion

        #region Process
        /// <summary>
        /// InternalProcess method.
        /// </summary>
        protected override void InternalProcess()
        {
            // Without -Force the prompt is shown once per call to InternalProcess. For piped input
            // that can mean one prompt for each pipeline record.
            if (this.Force.IsPresent == false)
            {
                //Setup the options that will be presented to the user
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                // The default choice passed to PromptForChoice is No, so pressing Enter without
                // picking cancels the delete.
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { choiceYes, choiceNo };

                //Query the user and act based on his choice
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ProjectStats object?", choices, (int)ConfirmationAnswer.No) != (int)ConfirmationAnswer.Yes)
                {
                    // A declined confirmation returns without sending anything and writes no
                    // output or error.
                    return;
                }
            }

            //Build the entity target list for the request
            List<EntityTarget> entityTargetsList = new List<EntityTarget>();
            // An empty Id array still reaches the request below and sends a DeleteRequest with no
            // targets.
            foreach (Guid idItem in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = idItem;
                // The entity name comes from the proxy type's name, so it follows any rename of
                // ProjectStats instead of a hand-typed string.
                entityTarget.EntityName = typeof(ProjectStats).Name;
                entityTargetsList.Add(entityTarget);
            }

            //Call the proxy DeleteRequest method 
            DeleteRequest deleteRequest = new DeleteRequest { Ticket = this.Ticket };
            deleteRequest.EntityTargets = entityTargetsList.ToArray();
            // The response is discarded; this cmdlet writes nothing to the pipeline, and failures
            // surface only through ExecuteRequest.
            this.ExecuteRequest(deleteRequest);
        }
        #endregion
    }
    #endregion
}
