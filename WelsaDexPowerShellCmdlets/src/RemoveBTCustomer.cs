/*
 * Deletes one or more customer records on the management service by ID, after an optional
 * interactive confirmation. InternalProcess asks the host to confirm unless Force is given, then
 * builds one EntityTarget per ID tagged with the Customer type name. It sends them all in a single
 * DeleteRequest, carrying the inherited Ticket, through ExecuteRequest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a partner's customers being sold to in the MSPC platform.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_Customer")]
    [Description("Represents a partner's customers being sold to in the MSPC platform.")]
    public class RemoveBTCustomer : BTBaseCmdLet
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
            if (!Force.IsPresent)
            {
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { yes, no };
                // The default choice index 1 is No, so accepting the default declines the
                // deletion.
                int decision = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Customer object?", choices, 1);
                // Any answer other than Yes (index 0) returns before a request is built, so
                // nothing is sent to the service.
                if (decision != 0)
                    return;
            }

            List<EntityTarget> entityTargets = new List<EntityTarget>();
            foreach (Guid id in Id)
            {
                // Each ID becomes its own target, and duplicate IDs are added as-is. The entity
                // name comes from the Customer type so that the service knows which kind of record
                // each ID refers to.
                entityTargets.Add(new EntityTarget
                {
                    Id = id,
                    EntityName = typeof(Customer).Name
                });
            }

            ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest
            {
                Ticket = Ticket,
                
                // The entities to remove.
                EntityTargets = entityTargets.ToArray(),
            };

            // The response is discarded, so a successful removal writes nothing to the pipeline.
            ExecuteRequest(request);
        }
    }
}
