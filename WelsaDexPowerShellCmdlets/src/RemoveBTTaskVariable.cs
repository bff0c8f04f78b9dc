using System;
using System.Collections.Generic;
using System.Linq;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">
    /// Describes an instance of a variable used for an .
    /// </para>
    /// <para type="description">
    /// <para>
    /// The Remove-BTTaskVariable cmdlet removes an instance of a task variable used by a <see cref="TaskTypeDefinition"/>. <br/>
    /// </para> </para>
    /// </summary>
    /// <example> <para>Example 1</para>
    /// <code> PS C:\> Remove-BTTaskVariable -TaskVariable $deletedTaskVariable </code>
    /// <para>This command deletes the task variable identified by <c>$deletedTaskVariable</c>.</para></example>
    ///
	[Cmdlet(VerbsCommon.Remove, "BT_TaskVariable")]
	[Description("Describes an instance of a variable used for an .")]
	public class RemoveBTTaskVariable : BTBaseCmdLet
	{
		#region Cmdlet Parameters

		/// <summary>
		/// <para type="description">The id of the entity to remove.</para>
		/// </summary>
		[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public Guid[] Id;

		#endregion Cmdlet Parameters

		#region Optional Cmdlet Parameters

		/// <summary>
		/// <para type="description">This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</para>
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;

		#endregion Optional Cmdlet Parameters

		#region Cmdlet Overrides

		/// <summary>
		/// Deletes every task variable whose ID was given, using one delete request, after the user
		/// confirms unless -Force is used.
		/// </summary>
		protected override void InternalProcess()
		{
			// Without -Force the user is asked once for the whole batch, not once for each ID.
			if (!Force.IsPresent)
			{
				// The ampersand makes the following letter the keyboard shortcut for that choice
				// in the host prompt.
				ChoiceDescription confirmYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription confirmNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>(new[] { confirmYes, confirmNo });
				// The last argument, 1, sets the default choice to No, so just pressing Enter
				// cancels the delete.
				int decision = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the TaskVariable object?", choices, 1);

				// Anything other than choice 0 (Yes) returns without sending a request and without
				// writing any output.
				if (decision != 0)
					return;
			}

			// One EntityTarget is built for each ID, so duplicate IDs produce duplicate targets.
			var deleteRequestList = new List<EntityTarget>();

			foreach (Guid guid in Id)
			{
				EntityTarget entityTarget = new EntityTarget();
				entityTarget.Id = guid;
				// The entity name is taken from the TaskVariable type name, so renaming that type
				// changes what is sent to the service.
				entityTarget.EntityName = typeof (TaskVariable).Name;
				deleteRequestList.Add(entityTarget);
			}

			// Issue SOAP request
			DeleteRequest request = new DeleteRequest
			{
				Ticket = Ticket,
				EntityTargets = deleteRequestList.ToArray()
			};

			// The response is ignored; any error surfaces only if ExecuteRequest throws.
			ExecuteRequest(request);
			
			// Since no data was written back, don't output an object

		}

		#endregion Cmdlet Overrides
	}
}
