/*
 * Deletes ReadinessIssueType entities by Id in one request. Unless -Force is given,
 * InternalProcess first asks for confirmation through the host and stops on anything but Yes. It
 * then builds one EntityTarget per Id and sends them all in a single DeleteRequest through
 * ExecuteRequest.
 */
using System;
using System.Management.Automation;
using System.Web;
using ObteNix;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Host;
using System.ComponentModel;

using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents the readiness issue type.
    /// <para type="description">Represents the readiness issue type.</para>
    /// <para type="description">Required modules: ObteNix.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_ReadinessIssueType"), Description("Represents the readiness issue type.")]
    public class RemoveBTReadinessIssueType : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// <para type="description">This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // The prompt's default index is 1, the No choice, so accepting the default or picking
            // No returns before any request is built. Only index 0, Yes, goes on.
            if (!Force.IsPresent)
            {
                ChoiceDescription deleteObject_ChoiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription deleteObject_ChoiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> deleteObject_Choice = new Collection<ChoiceDescription> { deleteObject_ChoiceYes, deleteObject_ChoiceNo };
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ReadinessIssueType object?", deleteObject_Choice, 1) != 0) { return; }
            }
            List<EntityTarget> entityTargetList = new List<EntityTarget>();
            // Each Id gives its own target tagged with the ReadinessIssueType entity name, so
            // three Ids make three targets in the one request. Duplicate Ids are not removed.
            foreach (var id in Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(ReadinessIssueType).Name;
                entityTargetList.Add(entityTarget);
            }
            var request = new DeleteRequest()
            {
                Ticket = Ticket,
                EntityTargets = entityTargetList.ToArray(),
            };

            // The response is not read, so nothing is written to the pipeline on success.
            this.ExecuteRequest(request);
        }
    }
}
