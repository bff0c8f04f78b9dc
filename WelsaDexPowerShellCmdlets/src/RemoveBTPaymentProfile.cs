using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">The payment profile cmdlet is used to remove a payment profile object from the database.</para>
    /// <para type="description">A payment profile describes a payment method associated with its shipping address.</para>
    /// </summary>
    /// <example>
    /// <para>Remove a payment profile object based on the given id.</para>
    /// <code>C:\PS&gt; Remove-BT_PaymentProfile -Ticket $MyTicket -Id aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee -Force</code>
    /// <para>The first command remove a payment profile object based on the given id.</para>
    /// </example>
    [Cmdlet(VerbsCommon.Remove, "BT_PaymentProfile")]
    [Description("A payment profile describes a payment method associated with its shipping address.")]
    public class RemoveBTPaymentProfile : BTBaseCmdLet
    {
        /// <summary>
        /// Two parameter sets each declare Id, so it is required whichever set binds; piped Guids
        /// or objects with an Id property fill it.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        /// <summary>
        /// When present, the confirmation prompt is skipped and deletion runs at once.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        /// <summary>
        /// used to write custom code
        /// </summary>
        protected override void InternalProcess()
        {
            //confirm deletion
            if (!Force.IsPresent)
            {
                ChoiceDescription choiceDescriptionYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceDescriptionNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choiceDescriptions = new Collection<ChoiceDescription>() { choiceDescriptionYes, choiceDescriptionNo, };
                // Default choice index 1 is No, so pressing Enter cancels; any answer but Yes
                // (index 0) returns without deleting.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the PaymentProfile object?", choiceDescriptions, 1) != 0)
                {
                    return;
                }
            }

            //execute delete code
            List<global::ManagementProxy.ManagementService.EntityTarget> entityTargets = new List<global::ManagementProxy.ManagementService.EntityTarget>();
            // Every id becomes its own target; all of them go in one request, so one prompt covers
            // the whole array.
            foreach (var id in this.Id)
            {
                global::ManagementProxy.ManagementService.EntityTarget entityTarget = new global::ManagementProxy.ManagementService.EntityTarget();
                entityTarget.Id = id;
                // The entity name is taken from the proxy type name rather than a literal, so it
                // follows a rename of the PaymentProfile class.
                entityTarget.EntityName = typeof(global::ManagementProxy.ManagementService.PaymentProfile).Name;
                entityTargets.Add(entityTarget);
            }
            global::ManagementProxy.ManagementService.DeleteRequest deleteRequest = new global::ManagementProxy.ManagementService.DeleteRequest();
            deleteRequest.Ticket = this.Ticket;
            deleteRequest.EntityTargets = entityTargets.ToArray();
            // A single delete call is made per processing pass, with no check for an empty target
            // list.
            this.ExecuteRequest(deleteRequest);
        }
    }
}
