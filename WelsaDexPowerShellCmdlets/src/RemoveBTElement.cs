/*
 * Deletes one or more Element entities by id after an optional yes/no confirmation, sending all
 * ids in one delete request to the management service. Nothing is written to the pipeline.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Remove, "BT_Element")]
	[Description("Represents an element.")]
	public class RemoveBTElement : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
		/// Id is required in both parameter sets and binds from pipeline input either directly or
		/// from an input object's Id property.
		/// </summary>
		[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public System.Guid[] Id;

		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;
		#endregion

		protected override void InternalProcess()
		{
			// Without -Force the prompt defaults to index 1 (No), so just pressing Enter cancels;
			// only choice 0 lets the delete proceed.
			if (!this.Force)
			{
				ChoiceDescription yesChoice = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription noChoice = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
				var choices = new System.Collections.ObjectModel.Collection<ChoiceDescription>() { yesChoice, noChoice };
				if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Element object?", choices, 1) != 0)
					return;
			}

			List<ManagementProxy.ManagementService.EntityTarget> entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();
			foreach (var id in this.Id)
			{
				ManagementProxy.ManagementService.EntityTarget entityTarget = new EntityTarget();
				entityTarget.Id = id;
				// The entity name comes from the proxy type's name, so each target tells the
				// service which kind of entity the id refers to.
				entityTarget.EntityName = typeof(Element).Name;
				entityTargets.Add(entityTarget);
			}
			DeleteRequest request = new DeleteRequest()
			{
				Ticket = this.Ticket
			};
			request.EntityTargets = entityTargets.ToArray();
			this.ExecuteRequest(request);
		}
	}
}
