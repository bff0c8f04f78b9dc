/*
 * Creates one mailbox migration record through the management service from command-line
 * parameters. InternalProcess copies only the parameters the caller actually supplied onto a fresh
 * MailboxMigrationDTO. It converts that DTO with CreateInternalObject, wraps it in a CreateRequest
 * carrying the inherited Ticket, and sends it through the inherited ExecuteRequest. The single
 * entity in the reply is wrapped in a new DTO and written to the pipeline, so the output reflects
 * what the service returned rather than what was passed in.
 */
#pragma warning disable 1591

using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	#region Add
	/// <summary>
	/// Represents a mailbox migration.
	/// </summary>
	[Cmdlet("Add", "BT_MailboxMigration")]
	[System.ComponentModel.Description("Represents a mailbox migration.")]
	public class AddBTMailboxMigration : BTBaseCmdLet
	{
		#region Parameters

		#region Get from base class BTBase

		/// <summary>
		/// Parameters are public fields set to their type defaults. Those defaults never reach the
		/// DTO by themselves, because InternalProcess copies a field only when its name is in
		/// BoundParameters.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public System.Guid Id = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted = default(bool);

		[Parameter(Mandatory = false, HelpMessage = "Create date.")]
		public System.DateTime CreateDate = default(System.DateTime);

		[Parameter(Mandatory = false, HelpMessage = "Update date.")]
		public System.DateTime UpdateDate = default(System.DateTime);
		#endregion

		#region Dynamic keys

		/// <summary>
		/// MailboxId, ConnectorId and UserId are the mandatory parameters, so PowerShell's binder
		/// demands them before the cmdlet body runs; ServerId stays optional.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "Mailbox ID.")]
		public System.Guid MailboxId = default(System.Guid);

		[Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
		public System.Guid ConnectorId = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "Server ID.")]
		public System.Guid ServerId = default(System.Guid);

		[Parameter(Mandatory = true, HelpMessage = "User ID.")]
		public System.Guid UserId = default(System.Guid);
		#endregion

		#region Friendly columns

		[Parameter(Mandatory = false, HelpMessage = "Item end date.")]
		public System.Nullable<System.DateTime> ItemEndDate = default(System.Nullable<System.DateTime>);

		[Parameter(Mandatory = false, HelpMessage = "Item start date.")]
		public System.Nullable<System.DateTime> ItemStartDate = default(System.Nullable<System.DateTime>);

		/// <summary>
		/// Declared as bool rather than SwitchParameter, so the caller must give a value, for
		/// example -UseServerAffinity $true, not just the bare name.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Use server affinity.")]
		public bool UseServerAffinity = default(bool);

		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public string Version = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Tags.")]
		public string Tags = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Start date.")]
		public System.DateTime StartDate = default(System.DateTime);

		[Parameter(Mandatory = false, HelpMessage = "Start requested date.")]
		public System.DateTime StartRequestedDate = default(System.DateTime);

		[Parameter(Mandatory = false, HelpMessage = "Complete date.")]
		public System.DateTime CompleteDate = default(System.DateTime);

		[Parameter(Mandatory = false, HelpMessage = "Failure message.")]
		public string FailureMessage = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Failure stack.")]
		public string FailureStack = default(string);

		[Parameter(Mandatory = false, HelpMessage = "IP address of the client who started the migration.")]
		public string IpAddress = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Max data transfer.")]
		public long MaximumDataTransfer = default(long);

		[Parameter(Mandatory = false, HelpMessage = "Max items per folder.")]
		public int MaximumItemsPerFolder = default(int);

		[Parameter(Mandatory = false, HelpMessage = "Priority.")]
		public int Priority = default(int);

		[Parameter(Mandatory = false, HelpMessage = "Repair start date.")]
		public System.DateTime RepairStartDate = default(System.DateTime);

		[Parameter(Mandatory = false, HelpMessage = "Repair end date.")]
		public System.DateTime RepairEndDate = default(System.DateTime);

		/// <summary>
		/// Status and Type are enums from the service proxy; PowerShell converts an enum member
		/// name passed as a string into the matching value during binding.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Status.")]
		public ManagementProxy.ManagementService.MailboxQueueStatus Status = default(ManagementProxy.ManagementService.MailboxQueueStatus);

		[Parameter(Mandatory = false, HelpMessage = "Type.")]
		public ManagementProxy.ManagementService.MailboxQueueTypes Type = default(ManagementProxy.ManagementService.MailboxQueueTypes);

		[Parameter(Mandatory = false, HelpMessage = "License pack ID.")]
		public System.Guid LicensePackId = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
		public System.Guid MasterLicensePackId = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "Whether a license was consumed.")]
		public bool ConsumedLicense = default(bool);

		[Parameter(Mandatory = false, HelpMessage = "Restriction.")]
		public string Restriction = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Migration Server Ip.")]
		public string MigrationServerIp = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Items types that are enabled for this migration.")]
		public System.Nullable<ManagementProxy.ManagementService.MailboxItemTypes> ItemTypes = default(System.Nullable<ManagementProxy.ManagementService.MailboxItemTypes>);

		[Parameter(Mandatory = false, HelpMessage = "Items types that are enabled for this migration.")]
		public string ExtendedItemTypes = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Token.")]
		public string AccessToken = default(string);

		[Parameter(Mandatory = false, HelpMessage = "Product SKU ID override.")]
		public System.Guid ProductSkuId = default(System.Guid);

		[Parameter(Mandatory = false, HelpMessage = "The assignment count.")]
		public System.Nullable<int> AssignmentCount = default(System.Nullable<int>);

		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel = default(ManagementProxy.ManagementService.AccessLevel);
		#endregion

		#endregion

		protected override void InternalProcess()
		{
			// The DTO starts from whatever its constructor sets. Each check below copies one field
			// only when the caller bound that parameter, so an explicit value equal to the field
			// default still goes through. For example, -IsDeleted:$false puts false on the DTO,
			// while leaving out -IsDeleted leaves the DTO's own value untouched.
			WelsaDex.PowerShell.DTOs.BT.MailboxMigrationDTO dto = new WelsaDex.PowerShell.DTOs.BT.MailboxMigrationDTO();
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				dto.Id = this.Id;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				dto.IsDeleted = this.IsDeleted;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
			{
				dto.CreateDate = this.CreateDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
			{
				dto.UpdateDate = this.UpdateDate;
			}
			// Mandatory parameters are always in BoundParameters once binding succeeds, so this
			// check and the ConnectorId and UserId checks always copy their value; they keep the
			// same shape as the optional ones.
			if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
			{
				dto.MailboxId = this.MailboxId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
			{
				dto.ConnectorId = this.ConnectorId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ServerId"))
			{
				dto.ServerId = this.ServerId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
			{
				dto.UserId = this.UserId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
			{
				dto.ItemEndDate = this.ItemEndDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
			{
				dto.ItemStartDate = this.ItemStartDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("UseServerAffinity"))
			{
				dto.UseServerAffinity = this.UseServerAffinity;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				dto.Version = this.Version;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Tags"))
			{
				dto.Tags = this.Tags;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("StartDate"))
			{
				dto.StartDate = this.StartDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("StartRequestedDate"))
			{
				dto.StartRequestedDate = this.StartRequestedDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("CompleteDate"))
			{
				dto.CompleteDate = this.CompleteDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("FailureMessage"))
			{
				dto.FailureMessage = this.FailureMessage;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("FailureStack"))
			{
				dto.FailureStack = this.FailureStack;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("IpAddress"))
			{
				dto.IpAddress = this.IpAddress;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransfer"))
			{
				dto.MaximumDataTransfer = this.MaximumDataTransfer;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemsPerFolder"))
			{
				dto.MaximumItemsPerFolder = this.MaximumItemsPerFolder;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Priority"))
			{
				dto.Priority = this.Priority;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("RepairStartDate"))
			{
				dto.RepairStartDate = this.RepairStartDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("RepairEndDate"))
			{
				dto.RepairEndDate = this.RepairEndDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
			{
				dto.Status = this.Status;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
			{
				dto.Type = this.Type;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
			{
				dto.LicensePackId = this.LicensePackId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
			{
				dto.MasterLicensePackId = this.MasterLicensePackId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ConsumedLicense"))
			{
				dto.ConsumedLicense = this.ConsumedLicense;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Restriction"))
			{
				dto.Restriction = this.Restriction;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("MigrationServerIp"))
			{
				dto.MigrationServerIp = this.MigrationServerIp;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ItemTypes"))
			{
				dto.ItemTypes = this.ItemTypes;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ExtendedItemTypes"))
			{
				dto.ExtendedItemTypes = this.ExtendedItemTypes;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("AccessToken"))
			{
				dto.AccessToken = this.AccessToken;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
			{
				dto.ProductSkuId = this.ProductSkuId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("AssignmentCount"))
			{
				dto.AssignmentCount = this.AssignmentCount;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				dto.AccessLevel = this.AccessLevel;
			}

			// The request carries exactly one entity, the DTO's internal object cast to
			// MailboxMigration. The cast throws InvalidCastException if CreateInternalObject
			// returns any other type.
			ManagementProxy.ManagementService.CreateRequest request = new ManagementProxy.ManagementService.CreateRequest
				{
					Ticket = this.Ticket,
					Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.MailboxMigration)dto.CreateInternalObject() }
				};
			// The cast to CreateResponse throws if ExecuteRequest returns another response type.
			// Single throws InvalidOperationException when the reply holds no entity or more than
			// one, so only a reply with exactly one entity gets past this line. The as cast yields
			// null instead of throwing if that entity is not a MailboxMigration.
			ManagementProxy.ManagementService.MailboxMigration entity = ((ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request)).Entities.Single<ManagementProxy.ManagementService.Entity>() as ManagementProxy.ManagementService.MailboxMigration;

			// Output is built from the returned entity, not from the DTO assembled above, so every
			// field shows what the service sent back.
			this.WriteObject(new WelsaDex.PowerShell.DTOs.BT.MailboxMigrationDTO(entity), true);
		}
	}
	#endregion
}
