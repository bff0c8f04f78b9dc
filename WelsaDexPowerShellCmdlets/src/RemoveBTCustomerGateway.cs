/*
 * Deletes one or more customer gateways by Id through the management service, asking the user to
 * confirm first unless -Force is given. The overridden InternalProcess prompts, builds one
 * EntityTarget per Id and sends them all in a single DeleteRequest with the base cmdlet's Ticket.
 * The response is discarded and nothing is written to the pipeline.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represent a command to invoke.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_CustomerGateway")]
    [Description("Represents a MSPC Gateway.")]
    public class RemoveBTCustomerGateway : BTBaseCmdLet
    {
        #region Parameters

        #region Environment 

        /// <summary>
        /// Declared in both parameter sets of BTBaseCmdLet, so Id is mandatory whichever set binds.
        /// It accepts Guids piped directly or through an Id property of piped objects.
        /// </summary>
        [Parameter(
			Mandatory = true, 
			ParameterSetName = BTBaseCmdLet.EnvironmentParameterSet, 
			HelpMessage = "The id of the entity to remove.", 
			ValueFromPipeline = true, 
			ValueFromPipelineByPropertyName = true)]
		[Parameter(
			Mandatory = true, 
			ParameterSetName = BTBaseCmdLet.URLParameterSet, 
			HelpMessage = "The id of the entity to remove.", 
			ValueFromPipeline = true, 
			ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        #endregion

        #endregion


		protected override void InternalProcess()
		{
			if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>(new ChoiceDescription[] { choiceYes, choiceNo });

                // The last argument makes index 1, No, the default choice. PromptForChoice returns
                // the index the user picked, so 0 means Yes.
                int answer = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the " + "CustomerGateway" + " object?", choices, 1);

                // Any answer other than Yes leaves the method before a request is built, so
                // nothing is deleted.
                if (answer != 0)
                {
                    return;
                }
            }

			List<EntityTarget> entityTargets = new List<EntityTarget>();

			foreach(var id in this.Id)
			{
				EntityTarget entityTarget = new EntityTarget();
				entityTarget.Id = id;
				// The entity name is the proxy class name taken through typeof, so it changes if
				// CustomerGateway is renamed.
				entityTarget.EntityName = typeof(CustomerGateway).Name;
				entityTargets.Add(entityTarget);
			}

			DeleteRequest request = new DeleteRequest();
			request.Ticket = this.Ticket;
			request.EntityTargets = entityTargets.ToArray();

			this.ExecuteRequest(request);
		}
	}
}
