/*
 * Deletes ConversationLineItem entities by ID in one DeleteRequest. Unless -Force is present, it
 * first asks the host to confirm, and anything other than Yes returns before a request is built.
 * The cmdlet writes no output.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Host;
using ObteNix;

using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a conversation line item.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_ConversationLineItem")]
	
	[System.ComponentModel.Description("Represents a conversation line item.")]
    public class RemoveMWConversationLineItem : MWBaseCmdLet
    {
        /// <summary>
		/// The id of the entity to remove.
		/// </summary>
        [Parameter(Mandatory=true, HelpMessage="The id of the entity to remove.")]
        public Guid[] Id;
        
		/// <summary>
		/// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;
        
		protected override void InternalProcess()
		{
			// Confirmation covers the whole batch of IDs with one prompt.
			if (!this.Force.IsPresent)
			{
				// Setup the choices
				ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object will be deleted");
				ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object won't be deleted");
				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };

				// Prompt for the choice
				int result = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ConversationLineItem object?", choices, 1);

				// The default choice is index 1 (No). Only index 0 (Yes) continues, so accepting
				// the default cancels.
				if (result != 0)
				{
					return;
				}
			}

			List<EntityTarget> entityTargets = new List<EntityTarget>();
			
			// One EntityTarget per ID, each with the ConversationLineItem entity name. Duplicate
			// IDs are passed on as given.
			foreach (Guid id in this.Id)
			{
				EntityTarget entityTarget = new EntityTarget();

				entityTarget.Id = id;
				entityTarget.EntityName = typeof(ConversationLineItem).Name;
				
				entityTargets.Add(entityTarget);
			}
			DeleteRequest request = new DeleteRequest()
			{
				Ticket = this.Ticket,
				
				EntityTargets = entityTargets.ToArray(),
			};
			
			// The response is not read or written, so a successful delete gives no pipeline
			// output.
			this.ExecuteRequest(request);
        }
    }
}
