/*
 * Deletes mailbox entities by id through the management service. Unless -Force is present, it
 * first asks the host user to confirm and stops if they do not pick Yes. It then builds one
 * EntityTarget per id, each tagged with the Mailbox type name, and sends all of them together in a
 * single DeleteRequest through the inherited ExecuteRequest.
 */
using System;

using System.Linq;

using System.Collections.Generic;


using System.Management.Automation;




using ManagementProxy.ManagementService;


using System.Collections.ObjectModel;

using System.Management.Automation.Host;


namespace WelsaDex.Powershell.Cmdlets
{
	
	/// <summary>
	/// Exposed as Remove-BT_Mailbox. Id is mandatory in both the Environment and Url parameter
	/// sets, so whichever set the caller uses, there are always ids to send.
	/// </summary>
	[Cmdlet(VerbsCommon.Remove,
    	"BT_Mailbox")]
	[System.ComponentModel.Description("Represents a mailbox in MigrationWiz.")]
	public class RemoveBTMailbox : BTBaseCmdLet
	{

		[Parameter(
    ParameterSetName = "Environment",
    Mandatory = true,
    HelpMessage = "The id of the entity to remove.",
    ValueFromPipeline = true,
    ValueFromPipelineByPropertyName= true)]
		[Parameter(
    ParameterSetName = "Url",
    Mandatory = true,
    HelpMessage = "The id of the entity to remove.",
    ValueFromPipeline = true,
    ValueFromPipelineByPropertyName= true)]
		public System.Guid[] Id;


		/// <summary>
		/// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.",
    DontShow = false)]
		public SwitchParameter Force = false;

		protected override void InternalProcess()
		{
			// With -Force the prompt is skipped entirely and the delete request goes out at once.
			if (this.Force.IsPresent == false)
			{
				ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
				Collection<ChoiceDescription> options = new Collection<ChoiceDescription>{ choiceYes, choiceNo };
				// Default choice index 1 is No, so pressing Enter without choosing declines the
				// delete. Only index 0 (Yes) lets execution continue; anything else returns before
				// any request is built.
				int choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Mailbox object?", options, 1);
				if (choice != 0) return;
			}


			var entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();
			foreach (var id in this.Id)
			{
				var entityTarget = new ManagementProxy.ManagementService.EntityTarget();
				entityTarget.Id = id;
				// The service needs to know which entity type each id refers to. EntityName
				// carries the short class name of the proxy Mailbox type, so renaming that type
				// changes the value sent.
				entityTarget.EntityName = typeof (ManagementProxy.ManagementService.Mailbox).Name;
				entityTargets.Add(entityTarget);
			}	

			var request = new ManagementProxy.ManagementService.DeleteRequest
			{ 
				Ticket =  Ticket,
				EntityTargets = entityTargets.ToArray()
			};
			// The response is not read and nothing is written to the pipeline, so a successful
			// delete produces no output.
			this.ExecuteRequest(request);

		}
	}
}
