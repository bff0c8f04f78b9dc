/*
 * Updates and deletes MigrationWiz user records through the management service.
 * SetBTUserMigrationWiz takes DTOs from the pipeline or arguments and overwrites, on each of them,
 * the fields the caller named as parameters. It sends all of them in one UpdateRequest and writes
 * back DTOs built from the returned entities. RemoveBTUserMigrationWiz asks for confirmation
 * unless Force is set, then sends one DeleteRequest naming every given Id under the
 * UserMigrationWiz entity type. Both attach the inherited Ticket and go through the inherited
 * ExecuteRequest.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{

	#region Set
	/// <summary>
	/// Sets one or more MigrationWiz users.
	/// </summary>
	[Cmdlet("Set", "BT_UserMigrationWiz")]
	[System.ComponentModel.Description("Represents a MigrationWiz user.")]
	public class SetBTUserMigrationWiz : BTBaseCmdLet
	{
		/// <summary>
		/// The parameter is declared once for each of the two parameter sets named on BTBase, so it
		/// stays mandatory and pipeline-bindable whichever set the invocation resolves to.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = BTBase.ParameterSetEnvironment)]
		[Parameter(Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = BTBase.ParameterSetUrl)]
		public WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO[] usermigrationwiz;

		/// <summary>
		/// The scalar parameters below are overrides applied to every DTO in the array, not filters
		/// that select which DTOs to update.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public System.Guid Id = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted = default(bool);

		[Parameter(Mandatory = false, HelpMessage = "Developer enabled.")]
		public bool DeveloperEnabled = default(bool);

		[Parameter(Mandatory = false, HelpMessage = "Email address.")]
		public string EmailAddress = default(string);

		[Parameter(Mandatory = false, HelpMessage = "First name.")]
		public string FirstName = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Last name.")]
		public string LastName = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Phone 1.")]
		public string Phone1 = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Time zone. An offset from UTC in hours.")]
		public double TimeZone = default(double);

		[Parameter(Mandatory = false, HelpMessage = "Notification.")]
		public string Notification = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Options.")]
		public ManagementProxy.ManagementService.UserOptions Options = default(ManagementProxy.ManagementService.UserOptions);

		[Parameter(Mandatory = false, HelpMessage = "Exchange Rate ID.")]
		public System.Guid ExchangeRateId = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel = default(ManagementProxy.ManagementService.AccessLevel);

		protected override void InternalProcess()
		{
			// The loop edits elements of the array returned by CloneObject, which replaces the
			// bound array in this field. The cast throws InvalidCastException if CloneObject
			// returns anything other than a DTO array.
			this.usermigrationwiz = (WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO[])WelsaDex.LinqUtils.CloneObject(this.usermigrationwiz);
			List<ManagementProxy.ManagementService.UserMigrationWiz> internalObjects = new List<ManagementProxy.ManagementService.UserMigrationWiz>();
			foreach (WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO dto in this.usermigrationwiz)
			{
				// A bound parameter sets the same value on every DTO. With three DTOs and
				// -FirstName given, all three get that name, while unbound fields keep each DTO's
				// own value.
				if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					dto.Id = this.Id;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					dto.IsDeleted = this.IsDeleted;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("DeveloperEnabled"))
				{
					dto.DeveloperEnabled = this.DeveloperEnabled;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("EmailAddress"))
				{
					dto.EmailAddress = this.EmailAddress;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("FirstName"))
				{
					dto.FirstName = this.FirstName;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("LastName"))
				{
					dto.LastName = this.LastName;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Phone1"))
				{
					dto.Phone1 = this.Phone1;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("TimeZone"))
				{
					dto.TimeZone = this.TimeZone;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Notification"))
				{
					dto.Notification = this.Notification;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Options"))
				{
					dto.Options = this.Options;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
				{
					dto.ExchangeRateId = this.ExchangeRateId;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					dto.AccessLevel = this.AccessLevel;
				}
				// Each DTO is converted only after its overrides are applied, so the request
				// entities carry the merged values in input order.
				internalObjects.Add((ManagementProxy.ManagementService.UserMigrationWiz)dto.CreateInternalObject());
			}

			// All DTOs go out in a single request; an empty input array still produces a request
			// with no entities.
			ManagementProxy.ManagementService.UpdateRequest request = new ManagementProxy.ManagementService.UpdateRequest
				{
					Ticket = this.Ticket,
					Entities = internalObjects.ToArray()
				};
			ManagementProxy.ManagementService.UpdateResponse response = (ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest((ManagementProxy.ManagementService.Request)request);

			List<WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO> dtos = new List<WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO>();
			// The typed foreach casts each returned entity to UserMigrationWiz and throws
			// InvalidCastException on any other entity type.
			foreach (ManagementProxy.ManagementService.UserMigrationWiz entity in response.Entities)
			{
				dtos.Add(new WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO(entity));
			}

			// Passing true enumerates the array, so each DTO reaches the pipeline as its own
			// object rather than as one array.
			this.WriteObject(dtos.ToArray(), true);
		}
	}
	#endregion

	#region Remove
	/// <summary>
	/// Remove one or more MigrationWiz users.
	/// </summary>
	[Cmdlet("Remove", "BT_UserMigrationWiz")]
	[System.ComponentModel.Description("Represents a MigrationWiz user.")]
	public class RemoveBTUserMigrationWiz : BTBaseCmdLet
	{
		/// <summary>
		/// As a SwitchParameter, its mere presence on the command line skips the confirmation
		/// prompt.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;

		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = BTBase.ParameterSetEnvironment)]
		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = BTBase.ParameterSetUrl)]
		public System.Guid[] Id;

		protected override void InternalProcess()
		{
			// Without -Force, one prompt covers every Id passed in this call.
			if (!Force.IsPresent)
			{
				ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
				Collection<ChoiceDescription> options = new Collection<ChoiceDescription> { yes, no };
				// Choice index 0 is Yes and the default index 1 is No. Accepting the default or
				// choosing No returns before any request is built.
				if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the UserMigrationWiz object?", options, 1) != 0)
				{
					return;
				}
			}

			// Every Id becomes a target tagged with the type name taken from typeof, so renaming
			// the proxy type changes the entity name sent to the service.
			List<ManagementProxy.ManagementService.EntityTarget> entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();
			foreach (System.Guid id in this.Id)
			{
				entityTargets.Add(new ManagementProxy.ManagementService.EntityTarget { Id = id, EntityName = typeof(ManagementProxy.ManagementService.UserMigrationWiz).Name });
			}

			ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest
				{
					Ticket = this.Ticket,
					EntityTargets = entityTargets.ToArray()
				};
			// The response is not read, and this cmdlet writes no output after a deletion.
			this.ExecuteRequest((ManagementProxy.ManagementService.Request)request);
		}
	}
	#endregion
}
