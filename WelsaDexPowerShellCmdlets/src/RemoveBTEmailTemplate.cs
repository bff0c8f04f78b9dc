/*
 * Deletes email template records by ID. Unless -Force is given, the user is asked to confirm
 * through the host UI. Each ID then becomes one delete target, and all targets go to the service
 * in a single delete request. Nothing is written to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ComponentModel;
    using ManagementProxy.ManagementService;
    using WelsaDex.PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;

    /// <summary>
    /// Represents email template.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_EmailTemplate")]
    [Description("Represents email template.")]
    public class RemoveBTEmailTemplate : BTBaseCmdLet
    {
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true,
            HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true,
            HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                var yes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var no = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var choices = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>() { yes, no };
                // The default choice index 1 is No, so pressing Enter cancels the deletion.
                var result = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the EmailTemplate object?", choices, 1);
                // Any answer other than Yes (index 0) returns before a request is built.
                if (result != 0) return;
            }
            // Prepare listIds
            List<EntityTarget> removeEntities = new List<EntityTarget>();
            // Every ID in the array yields its own target, and duplicates are not filtered. For
            // example, passing the same ID twice sends two targets.
            foreach (Guid Id in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = Id;
                // The type's class name, "EmailTemplate", marks which entity kind the ID names.
                entityTarget.EntityName = typeof(EmailTemplate).Name;
                removeEntities.Add(entityTarget);
            }

            // Fire the web request.  This handles retry and exception handling
            DeleteRequest request = new DeleteRequest() { Ticket = this.Ticket, EntityTargets = removeEntities.ToArray() };
            // The response is discarded, so the cmdlet gives no pipeline output on success.
            ExecuteRequest(request);
        }
    }
}
