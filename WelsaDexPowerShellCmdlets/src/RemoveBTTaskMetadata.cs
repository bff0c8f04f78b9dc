/*
 * Deletes one or more TaskMetadata records by ID after an optional interactive confirmation.
 * InternalProcess asks the host for Yes or No unless -Force is present. It then turns every ID
 * into an EntityTarget naming the TaskMetadata type and sends them all in one DeleteRequest with
 * the inherited Ticket. Nothing is written to the pipeline.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Management = ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Remove, "BT_TaskMetadata"), System.ComponentModel.Description(@"Describes different types of tasks and how they behave.")]
	public class RemoveBTTaskMetadata : BTBaseCmdLet
	{
		/// <summary>
		/// As a mandatory array, Id rejects an empty array at binding time, so the loop below
		/// always has at least one ID.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Environment")]
		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Url")]
		public Guid[] Id;

		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;

		protected override void InternalProcess()
		{
			if (!this.Force.IsPresent)
			{
				ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };

				// The default choice index 1 is No, so pressing Enter cancels. Only index 0 (Yes)
				// proceeds, and declining returns before any request is built.
				var choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the TaskMetadata object?", choices, 1);
				if (choice != 0)
				{
					return;
				}
			}
			var entityTargetsList = new List<Management.EntityTarget>();

			var request = new Management.DeleteRequest();

			foreach (var id in Id)
			{
				var entityTarget = new Management.EntityTarget();

				entityTarget.Id = id;
				// The entity name comes from the proxy class's name, so renaming that class
				// changes what the service is asked to delete.
				entityTarget.EntityName = typeof(Management.TaskMetadata).Name;
				entityTargetsList.Add(entityTarget);
			}

			request.Ticket = Ticket;
			request.EntityTargets = entityTargetsList.ToArray();
			// The response is not inspected, and no object is emitted after a delete.
			this.ExecuteRequest(request);
		}
	}
}
