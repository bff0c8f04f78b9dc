/*
 * Updates existing mailbox entities. MailboxDTO objects come in through the mailbox parameter, and
 * the array is replaced by the result of LinqUtils.CloneObject. On each of those objects, only the
 * fields whose parameters the caller actually bound are overwritten. Each DTO is then converted to
 * a service Mailbox, and all of them are sent in one UpdateRequest. The entities in the response
 * are wrapped back into MailboxDTOs and written to the pipeline one at a time. Because the test is
 * on BoundParameters rather than on values, a caller can set a field to false, an empty Guid or
 * null, while leaving unnamed fields exactly as they arrived.
 */
using System;

using System.Linq;

using System.Collections.Generic;




using System.Management.Automation;



using ManagementProxy.ManagementService;



namespace WelsaDex.Powershell.Cmdlets
{
	
	/// <summary>
	/// Exposed as Set-BT_Mailbox. Every property parameter below is optional and acts as an
	/// override applied to all supplied mailboxes, not to a single one.
	/// </summary>
	[Cmdlet(VerbsCommon.Set,
    	"BT_Mailbox")]
	[System.ComponentModel.Description("Represents a mailbox in MigrationWiz.")]
	public class SetBTMailbox : BTBaseCmdLet
	{

		/// <summary>
		/// The base values for the update, mandatory in both parameter sets and bindable from the
		/// pipeline. Fields not overridden by other parameters keep whatever these DTOs already
		/// hold.
		/// </summary>
		[Parameter(
    ParameterSetName = "Environment",
    Mandatory = true,
    HelpMessage = "The entities to update.",
    ValueFromPipeline = true,
    ValueFromPipelineByPropertyName= true)]
		[Parameter(
    ParameterSetName = "Url",
    Mandatory = true,
    HelpMessage = "The entities to update.",
    ValueFromPipeline = true,
    ValueFromPipelineByPropertyName= true)]
		public WelsaDex.PowerShell.DTOs.BT.MailboxDTO[] mailbox;


		/// <summary>
		/// ID
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "ID.",
    DontShow = false)]
		public System.Guid Id;

		/// <summary>
		/// Is deleted
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Is deleted.",
    DontShow = false)]
		public bool IsDeleted;

		/// <summary>
		/// Connector ID
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Connector ID.",
    DontShow = false)]
		public System.Guid ConnectorId;

		/// <summary>
		/// Customer end user ID
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Customer end user ID.",
    DontShow = false)]
		public System.Guid CustomerEndUserId;

		/// <summary>
		/// User ID
		/// Unlike the MW SOAP Api, this property is exposed in the SendBus SOAP API and required to be set.
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "User ID.\n            Unlike the MW SOAP Api, this property is exposed in the SendBus SOAP API and required to be set.",
    DontShow = false)]
		public System.Guid UserId;

		/// <summary>
		/// Export email address
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Export email address.",
    DontShow = false)]
		public string ExportEmailAddress;

		/// <summary>
		/// Export password (clear)
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Export password (clear).",
    DontShow = false)]
		public string ExportPassword;

		/// <summary>
		/// Export user name
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Export user name.",
    DontShow = false)]
		public string ExportUserName;

		/// <summary>
		/// Flags
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Flags.",
    DontShow = false)]
		public ManagementProxy.ManagementService.MailboxFlags Flags;

		/// <summary>
		/// Disabled item types for the mailbox
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Disabled item types for the mailbox.\n            Todo(devuser): make it not null.",
    DontShow = false)]
		public ManagementProxy.ManagementService.MailboxItemTypes? DisabledMailboxItemTypes;

		/// <summary>
		/// Disabled extended item types for the mailbox
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Disabled extended item types for the mailbox.",
    DontShow = false)]
		public string DisabledMailboxExtendedItemTypes;

		/// <summary>
		/// Folder filter regular expression
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Folder filter regular expression.",
    DontShow = false)]
		public string FolderFilter;

		/// <summary>
		/// Public folder root path
		/// This value is only set if the "mailbox" is a public folder.
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Public folder root path.\n            This value is only set if the \"mailbox\" is a public folder.",
    DontShow = false)]
		public string PublicFolderPath;

		/// <summary>
		/// Import email address
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Import email address.",
    DontShow = false)]
		public string ImportEmailAddress;

		/// <summary>
		/// Import password (clear)
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Import password (clear).",
    DontShow = false)]
		public string ImportPassword;

		/// <summary>
		/// Import user name
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Import user name.",
    DontShow = false)]
		public string ImportUserName;

		/// <summary>
		/// Advanced options
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Advanced options.",
    DontShow = false)]
		public string AdvancedOptions;

		/// <summary>
		/// Licenses consumed
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Licenses consumed.",
    DontShow = false)]
		public long? LicensesUsed;

		/// <summary>
		/// Last licenses consumed
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Last licenses consumed.",
    DontShow = false)]
		public long? LastLicensesUsed;

		/// <summary>
		/// Last correlation ID
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Last correlation ID.",
    DontShow = false)]
		public System.Guid? LastCorrelationId;

		/// <summary>
		/// Categories
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Categories.",
    DontShow = false)]
		public string Categories;

		/// <summary>
		/// Item end date
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Item end date.",
    DontShow = false)]
		public System.DateTime? ItemEndDate;

		/// <summary>
		/// Item start date
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Item start date.",
    DontShow = false)]
		public System.DateTime? ItemStartDate;

		/// <summary>
		/// Export Library
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Export Library.",
    DontShow = false)]
		public string ExportLibrary;

		/// <summary>
		/// Export Url
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Export Url.",
    DontShow = false)]
		public string ExportUrl;

		/// <summary>
		/// Import Library
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Import Library.",
    DontShow = false)]
		public string ImportLibrary;

		/// <summary>
		/// Import Url
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Import Url.",
    DontShow = false)]
		public string ImportUrl;

		/// <summary>
		/// Token
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "Token.",
    DontShow = false)]
		public string Token;

		/// <summary>
		/// The mailbox synchronization date for Mspc
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "The mailbox synchronization date for Mspc.",
    DontShow = false)]
		public System.DateTime? MspcSynchronizationDate;

		/// <summary>
		/// The status for user
		/// 
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "The status for user",
    DontShow = false)]
		public ManagementProxy.ManagementService.UserStatus? Status;



		/// <summary>
		/// The access level of this entity. This is read-write if the entity can be used during an update, and is read-only if the entity is not valid to use for an update.
		/// </summary>
		[Parameter(
    Mandatory = false,
    HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.",
    DontShow = false)]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel;



		/// <summary>
		/// Runs a fixed override step per DTO, then the conversion, then one request for the whole
		/// batch, then writes the results. Adding a new settable property needs a field, a matching
		/// BoundParameters check here, and support in MailboxDTO.
		/// </summary>
		protected override void InternalProcess()
		{
			// The field is reassigned to the value returned by CloneObject, and every override
			// below writes into those returned objects.
			this.mailbox = WelsaDex.LinqUtils.CloneObject<WelsaDex.PowerShell.DTOs.BT.MailboxDTO[]>(this.mailbox);





			// Collects the converted service entities in the same order as the input DTOs.
			var innerObjs = new List<ManagementProxy.ManagementService.Mailbox>();
			foreach( var dtoObj in this.mailbox)
			{
				// ContainsKey is used instead of comparing with a default value. For example,
				// -IsDeleted:$false binds the key and sets the DTO to false, while omitting
				// -IsDeleted leaves the DTO's existing value untouched. The key string must match
				// the parameter's name.
				if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					// The same Id is written to every DTO in the array. Passing two mailboxes with
					// -Id therefore gives both the same Id in the request.
					dtoObj.Id = this.Id;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					dtoObj.IsDeleted = this.IsDeleted;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
				{
					dtoObj.ConnectorId = this.ConnectorId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
				{
					dtoObj.CustomerEndUserId = this.CustomerEndUserId;
				}

				// UserId's help text says the SendBus SOAP API requires it. It is only written
				// here when bound; otherwise the DTO's own value is sent.
				if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
				{
					dtoObj.UserId = this.UserId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ExportEmailAddress"))
				{
					dtoObj.ExportEmailAddress = this.ExportEmailAddress;
				}

				// Passwords are copied as given and are sent to the service inside the converted
				// entity.
				if (this.MyInvocation.BoundParameters.ContainsKey("ExportPassword"))
				{
					dtoObj.ExportPassword = this.ExportPassword;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ExportUserName"))
				{
					dtoObj.ExportUserName = this.ExportUserName;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Flags"))
				{
					dtoObj.Flags = this.Flags;
				}

				// The field is nullable, so binding $null clears the DTO's value, whereas not
				// naming the parameter keeps it.
				if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxItemTypes"))
				{
					dtoObj.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxExtendedItemTypes"))
				{
					dtoObj.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
				{
					dtoObj.FolderFilter = this.FolderFilter;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("PublicFolderPath"))
				{
					dtoObj.PublicFolderPath = this.PublicFolderPath;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ImportEmailAddress"))
				{
					dtoObj.ImportEmailAddress = this.ImportEmailAddress;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ImportPassword"))
				{
					dtoObj.ImportPassword = this.ImportPassword;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserName"))
				{
					dtoObj.ImportUserName = this.ImportUserName;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
				{
					dtoObj.AdvancedOptions = this.AdvancedOptions;
				}

				// Both license counters are nullable longs. Binding $null clears them, and any
				// bound number is passed through without range checks.
				if (this.MyInvocation.BoundParameters.ContainsKey("LicensesUsed"))
				{
					dtoObj.LicensesUsed = this.LicensesUsed;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("LastLicensesUsed"))
				{
					dtoObj.LastLicensesUsed = this.LastLicensesUsed;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("LastCorrelationId"))
				{
					dtoObj.LastCorrelationId = this.LastCorrelationId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Categories"))
				{
					dtoObj.Categories = this.Categories;
				}

				// The start and end dates are assigned independently, with no check that start
				// precedes end.
				if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
				{
					dtoObj.ItemEndDate = this.ItemEndDate;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
				{
					dtoObj.ItemStartDate = this.ItemStartDate;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ExportLibrary"))
				{
					dtoObj.ExportLibrary = this.ExportLibrary;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ExportUrl"))
				{
					dtoObj.ExportUrl = this.ExportUrl;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ImportLibrary"))
				{
					dtoObj.ImportLibrary = this.ImportLibrary;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ImportUrl"))
				{
					dtoObj.ImportUrl = this.ImportUrl;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Token"))
				{
					dtoObj.Token = this.Token;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
				{
					dtoObj.MspcSynchronizationDate = this.MspcSynchronizationDate;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
				{
					dtoObj.Status = this.Status;
				}

				// Per its help text, a read-only access level marks an entity as not valid for
				// update. The cmdlet copies the bound value without checking it, so the service
				// decides what happens.
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					dtoObj.AccessLevel = this.AccessLevel;
				}

				// CreateInternalObject's result is cast to the proxy Mailbox. If it returns any
				// other type, the cast throws InvalidCastException and no request is sent for the
				// batch.
				innerObjs.Add((ManagementProxy.ManagementService.Mailbox)dtoObj.CreateInternalObject());
			}

			// All mailboxes go in one UpdateRequest, so the service receives the whole batch in a
			// single call rather than one call per DTO.
			var request = new ManagementProxy.ManagementService.UpdateRequest
			{
				Ticket =  Ticket, 
				Entities = innerObjs.ToArray()
			};
			// The generic response is cast to UpdateResponse. A response of another type makes the
			// cast throw before any output is written.
			var response = (ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest(request); 
			var results = new List<WelsaDex.PowerShell.DTOs.BT.MailboxDTO>();
			// The explicit Mailbox type in the foreach casts each returned entity. An element of
			// another type would throw InvalidCastException in the loop.
			foreach (ManagementProxy.ManagementService.Mailbox e in response.Entities)
			{
				results.Add(new WelsaDex.PowerShell.DTOs.BT.MailboxDTO (e));
			}
			// Passing true enumerates the array, so each MailboxDTO reaches the pipeline as a
			// separate object rather than as one array.
			WriteObject(results.ToArray(), true);
		}
	}
}
