/*
 * Implements Remove-BT_Subscription. Unless -Force is given, it asks for confirmation, then sends
 * one DeleteRequest that targets every supplied Id as a Subscription entity.
 */
using WelsaDex.PowerShell.Commands;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Subscription entity class for storing a single subscription.
    ///             Used for reoccurring billing.
	/// </summary>	
	[Cmdlet(VerbsCommon.Remove, "BT_Subscription")]
	[System.ComponentModel.Description(@"Subscription entity class for storing a single subscription.
            Used for reoccurring billing.")]
	public class RemoveBTSubscription : BTBaseCmdLet
	{
		#region Parameters

		[Parameter(ParameterSetName = Constants.PARAMETERSET_ENVIRONMENT, Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = Constants.PARAMETERSET_URL, Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public Guid[] Id;

		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;

		#endregion

		protected override void InternalProcess()
		{
			if (!Force.IsPresent)
			{
				// Add a confirmation box whether to continue the deletion
				ChoiceDescription cdYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription cdNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { cdYes, cdNo };
				// Choice index 1 (No) is the default, so pressing Enter cancels. Any answer other
				// than 0 (Yes) returns before a request is built.
				if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Subscription object?", choices, 1) != 0)
				{ return; }
			}

			List<EntityTarget> targets = new List<EntityTarget>();
			// Each id becomes one target, in input order. Duplicate ids are not removed, so the
			// request then lists the same target twice.
			foreach (Guid id in this.Id)
			{
				EntityTarget target = new EntityTarget();
				target.Id = id;
				// Every target gets the entity name taken from the Subscription type's simple
				// class name.
				target.EntityName = typeof(Subscription).Name;

				targets.Add(target);
			}

			DeleteRequest request = new DeleteRequest();
			request.Ticket = Ticket;
			request.EntityTargets = targets.ToArray();

			// All targets go in one request, and the response is discarded, so nothing is written
			// to the pipeline.
			ExecuteRequest(request);
		}
	}
}
