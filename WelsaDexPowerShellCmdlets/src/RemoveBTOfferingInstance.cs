using ManagementProxy.ManagementService;
using System;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using System.Collections.Generic;

//
//  RemoveBTOfferingInstance
//

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Manages entities of type OfferingInstance.</para>
    /// <para type="description">Manages entities of type OfferingInstance.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_OfferingInstance")]
    [Description("Represents a deployment of an  to a customer.")]
    public class RemoveBTOfferingInstance : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        /// <summary>
        /// <para type="description"> This parameter hides the confirmation prompts and force the cmdlet to continue its operation. This parameter should always be used with caution. </para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// Asks for confirmation unless forced, then deletes the given entities.
        /// </summary>
        protected override void InternalProcess()
        {
            // The prompt is skipped only when -Force is present. Otherwise nothing is sent until
            // the user picks Yes.
            if (!Force.IsPresent)
            {

                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>
                {
                    yes, no
                };

                // Determine the selected index
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the OfferingInstance object?", choices, 1) != 0)
                {
                    // The default choice is index 1, so accepting the prompt without choosing
                    // returns here and nothing is deleted.
                    return;
                }
            }

            // Build entity list
            List<EntityTarget> entities = new List<EntityTarget>();
            // One target is built per id, and all of them go in a single delete request. Duplicate
            // ids are passed through unchanged.
            foreach (var entity_id in Id)
            {
                EntityTarget entity = new EntityTarget{};
                entity.Id = entity_id;
                // The service is given the entity type as the runtime type name of
                // OfferingInstance, so renaming that class changes what is sent.
                entity.EntityName = typeof(OfferingInstance).Name;
                entities.Add(entity);
            }

            // Setup the request
            var req = new DeleteRequest
            {
                Ticket = this.Ticket,
                EntityTargets = entities.ToArray(),
            };

            // Execute the request
            this.ExecuteRequest(req);
        }    
            
    }
}
