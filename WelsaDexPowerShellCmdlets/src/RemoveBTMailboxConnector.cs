/*
 * Deletes one or more mailbox connectors by id through a single delete request. InternalProcess
 * first asks the user to confirm unless Force is set. It then turns each Guid in Id into an entity
 * target naming the MailboxConnector type, stamps the request with the inherited Ticket and passes
 * it to ExecuteRequest. Nothing is written to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using System.Management.Automation;
    using System.Management.Automation.Host;


    using PTM_mc = ManagementProxy.ManagementService;
    using PTMP_DTO = WelsaDex.PowerShell.DTOs.BT;

	#endregion Using Directives
	
	#region CmdLet
	
	#region Remove
   
	/// <summary>
	/// Id is mandatory in both the Environment and Url parameter sets, while Force names no set, so
	/// it can be added to either.
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "BT_MailboxConnector")]
	[Description("Represents a mailbox connector in MigrationWiz.")]
	public class RemoveBTMailboxConnector : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Environment")]
		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Url")]
		public Guid[] Id;

		/// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
		public SwitchParameter Force = false;

        #endregion Parameters
        
        #region Methods

		protected override void InternalProcess()
		{
			if (!this.Force.IsPresent)
            {
                // Prompt for confirmation to delete objects
                var Yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var No = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { Yes, No };

                // The default choice index 1 selects No. The return value is an index into
                // choices, with Yes at 0 and No at 1.
                int choice = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxConnector object?", choices, 1);
                if (choice == 0)
                {
                    // Yes, continue
                }
                else
                {
                    // Any answer other than Yes ends the call before a request is built, so
                    // nothing is deleted.
                    return;
                }
            }

			var convertedEntities = new List<PTM_mc.EntityTarget>();
			// One target is made per Guid, in input order. Repeated ids are not merged, so each
			// one produces its own target.
			foreach (var entity in this.Id)
            {
				var entityTarget = new PTM_mc.EntityTarget();

				entityTarget.Id = entity;
				// typeof(...).Name gives the simple class name without its namespace, so every
				// target carries the same entity name, "MailboxConnector".
				entityTarget.EntityName = typeof(PTM_mc.MailboxConnector).Name;

                // Add it to the list
                convertedEntities.Add(entityTarget);
		    }

			// Create the request object
			var request = new PTM_mc.DeleteRequest();

			request.Ticket = this.Ticket;
			request.EntityTargets = convertedEntities.ToArray();

            // Execute the request
            this.ExecuteRequest(request);
        }
		#endregion Methods
    }
	 
	#endregion Remove
	#endregion CmdLet
}
