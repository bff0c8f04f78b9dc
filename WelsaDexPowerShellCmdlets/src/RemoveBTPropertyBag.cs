/*
 * Deletes PropertyBag entities by id. Unless Force is given, it first asks the host for a Yes/No
 * confirmation and stops if the answer is not Yes. It wraps each id in an EntityTarget tagged with
 * the PropertyBag type name and sends them all in one DeleteRequest under the cmdlet's Ticket.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;

using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a bag of properties attached to an entity instance.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_PropertyBag")]
    [Description("Represents a bag of properties attached to an entity instance.")]
    public class RemoveBTPropertyBag : BTBaseCmdLet
    {

        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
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
                const string deletedescription = "This means the object(s) will be deleted";
                const string nodescription = "This means the object(s) won't be deleted";
                ChoiceDescription cdYes = new ChoiceDescription("&Yes", deletedescription);
                ChoiceDescription cdNo = new ChoiceDescription("&No", nodescription);

                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>();
                choices.Add(cdYes);
                choices.Add(cdNo);
                // PromptForChoice returns the index of the picked choice and defaults to 1 (No),
                // so only choosing Yes (index 0) goes on to the delete.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the PropertyBag object?", choices, 1) != 0)
                    return;
            }

            List<EntityTarget> internalObjects = new List<EntityTarget>();

            // An empty Id array still sends a DeleteRequest, with no targets.
            foreach(Guid id in this.Id)
            {
                EntityTarget target = new EntityTarget();
                target.Id = id;
		        // The entity name comes from the PropertyBag type's own name, so renaming that
		        // class changes the name sent.
		        target.EntityName = typeof(PropertyBag).Name;
                internalObjects.Add(target);
            }
            DeleteRequest request = new DeleteRequest()
            {
                Ticket = this.Ticket,
                EntityTargets = internalObjects.ToArray()
            };

            // The response is discarded and nothing is written to the pipeline, so a successful
            // delete produces no output.
            ExecuteRequest(request);
        }
    }
}
