/*
 * Deletes one or more organizations by ID through a single delete request to the management
 * service. Unless -Force is given, InternalProcess first asks the host to confirm and returns
 * without sending anything if the answer is not Yes. Each supplied ID becomes an EntityTarget
 * naming the Organization entity type, and all targets go out together with the inherited Ticket.
 * Nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Xml.Linq;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "BT_Organization")]
    [Description("Represents an organization.")]
    public class RemoveBTOrganization : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Id is mandatory in both parameter sets and can be bound from piped values or from an
        /// input object's Id property; PowerShell rejects an empty array for a mandatory parameter
        /// unless it is explicitly allowed.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        #endregion

        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };

                // Choice index 1 (No) is the default, so pressing Enter cancels; only index 0,
                // Yes, lets the deletion go ahead.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Organization object?", choices, 1) != 0)
                {
                    return;
                }
            }

            List<EntityTarget> internalEntityTargets = new List<EntityTarget>();
            // Duplicate IDs are not filtered, so each occurrence adds its own target to the
            // request.
            foreach (Guid currentId in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = currentId;
                // The entity name is taken from the Organization type name, so every target
                // addresses organization entities regardless of the ID's origin.
                entityTarget.EntityName = typeof(Organization).Name;
                internalEntityTargets.Add(entityTarget);
            }

            DeleteRequest request =
                new DeleteRequest()
                {
                    Ticket = this.Ticket,
                    EntityTargets = internalEntityTargets.ToArray(),
                };

            this.ExecuteRequest(request);
        }
    }
}
