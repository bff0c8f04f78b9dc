/*
 * Deletes one or more CustomerGroup entities by id in a single DeleteRequest. Unless -Force is
 * given, the user must confirm first, and any answer but Yes returns before anything is sent. Each
 * Guid in Id becomes an EntityTarget named "CustomerGroup". Nothing from ExecuteRequest is written
 * to the pipeline.
 */
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Customer group.
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "BT_CustomerGroup")]
	[Description("Customer group.")]
	public class RemoveBTCustomerGroup : BTBaseCmdLet
	{
		protected override void InternalProcess()
		{
			if (!Force.IsPresent)
			{
				ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

				Collection<ChoiceDescription> options = new Collection<ChoiceDescription> { yes, no };

				// The default index 1 selects No, so pressing Enter cancels the delete; only index
				// 0, Yes, goes on.
				int choice = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CustomerGroup object?", options, 1);

				if (choice != 0)
				{
					return;
				}
			}
			var entityTargets = new List<EntityTarget>();
			foreach (var id in Id)
			{
				var entityTarget = new EntityTarget();
				entityTarget.Id = id;
				// nameof yields "CustomerGroup", the same entity name the Get cmdlet requests.
				entityTarget.EntityName = nameof(CustomerGroup);
				entityTargets.Add(entityTarget);
			}
			var request = new DeleteRequest();
			request.Ticket = Ticket;
			request.EntityTargets = entityTargets.ToArray();
			ExecuteRequest(request);
		}

		/// <summary>
		/// Mandatory in both the "Environment" and "Url" parameter sets, and the ids can come from
		/// the pipeline either as Guids or from the Id property of piped objects.
		/// </summary>
		[Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public Guid[] Id;

		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;
	}
}
