/*
 * Creates one mailbox record through the management service from command-line values.
 * InternalProcess copies only the parameters the caller actually supplied into a fresh MailboxDTO.
 * It turns that DTO into the service's Mailbox entity and sends it as the single entity of a
 * CreateRequest carrying the Ticket inherited from BTBaseCmdLet. The inherited ExecuteRequest
 * makes the call, the reply is cast to a CreateResponse, and the one entity it returns is wrapped
 * back into a MailboxDTO and written to the pipeline. ConnectorId and UserId are the only
 * mandatory parameters; every other property keeps whatever the new DTO starts with unless it is
 * named.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Add a new Mailbox object.</para>
    /// <para type="description">This cmdlet adds a new Mailbox object.</para>
    /// <example>
    /// <para>Not Supported.</para>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_Mailbox"), Description("Represents a mailbox in MigrationWiz.")]
    public class AddBTMailbox : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// <para type="description">Connector ID.</para>
        /// </summary>
        [Parameter (Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public System.Guid ConnectorId;

        /// <summary>
        /// <para type="description">Customer end user ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Customer end user ID.", DontShow = false)]
        public System.Guid CustomerEndUserId;

        /// <summary>
        /// <para type="description">User ID.
        /// Unlike the MW SOAP Api, this property is exposed in the SendBus SOAP API and required to be set.</para>
        /// </summary>
        [Parameter (Mandatory = true, HelpMessage = "User ID.\n            Unlike the MW SOAP Api, this property is exposed in the SendBus SOAP API and required to be set.", DontShow = false)]
        public System.Guid UserId;

        /// <summary>
        /// <para type="description">Create date.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;

        /// <summary>
        /// <para type="description">Update date.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;

        /// <summary>
        /// <para type="description">Export email address.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Export email address.", DontShow = false)]
        public string ExportEmailAddress;

        /// <summary>
        /// <para type="description">Export password (clear).</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Export password (clear).", DontShow = false)]
        public string ExportPassword;

        /// <summary>
        /// <para type="description">Export user name.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Export user name.", DontShow = false)]
        public string ExportUserName;

        /// <summary>
        /// <para type="description">Flags.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Flags.", DontShow = false)]
        public ManagementProxy.ManagementService.MailboxFlags Flags;

        /// <summary>
        /// <para type="description">Disabled item types for the mailbox.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Disabled item types for the mailbox.\n            Todo(devuser): make it not null.", DontShow = false)]
        public System.Nullable<ManagementProxy.ManagementService.MailboxItemTypes> DisabledMailboxItemTypes;

        /// <summary>
        /// <para type="description">Disabled extended item types for the mailbox.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Disabled extended item types for the mailbox.", DontShow = false)]
        public string DisabledMailboxExtendedItemTypes;

        /// <summary>
        /// <para type="description">Folder filter regular expression.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public string FolderFilter;

        /// <summary>
        /// <para type="description">Public folder root path.
        /// This value is only set if the "mailbox" is a public folder.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Public folder root path.\n            This value is only set if the \"mailbox\" is a public folder.", DontShow = false)]
        public string PublicFolderPath;

        /// <summary>
        /// <para type="description">Import email address.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Import email address.", DontShow = false)]
        public string ImportEmailAddress;

        /// <summary>
        /// <para type="description">Import password (clear).</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Import password (clear).", DontShow = false)]
        public string ImportPassword;

        /// <summary>
        /// <para type="description">Import user name.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Import user name.", DontShow = false)]
        public string ImportUserName;

        /// <summary>
        /// <para type="description">Advanced options.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Advanced options.", DontShow = false)]
        public string AdvancedOptions;

        /// <summary>
        /// <para type="description">Licenses consumed.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Licenses consumed.", DontShow = false)]
        public System.Nullable<long> LicensesUsed;

        /// <summary>
        /// <para type="description">Last licenses consumed.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Last licenses consumed.", DontShow = false)]
        public System.Nullable<long> LastLicensesUsed;

        /// <summary>
        /// <para type="description">Last correlation ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Last correlation ID.", DontShow = false)]
        public System.Nullable<System.Guid> LastCorrelationId;

        /// <summary>
        /// <para type="description">Categories.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Categories.", DontShow = false)]
        public string Categories;

        /// <summary>
        /// <para type="description">Item end date.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public System.Nullable<System.DateTime> ItemEndDate;

        /// <summary>
        /// <para type="description">Item start date.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public System.Nullable<System.DateTime> ItemStartDate;

        /// <summary>
        /// <para type="description">Export Library.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Export Library.", DontShow = false)]
        public string ExportLibrary;

        /// <summary>
        /// <para type="description">Export Url.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Export Url.", DontShow = false)]
        public string ExportUrl;

        /// <summary>
        /// <para type="description">Import Library.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Import Library.", DontShow = false)]
        public string ImportLibrary;

        /// <summary>
        /// <para type="description">Import Url.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Import Url.", DontShow = false)]
        public string ImportUrl;

        /// <summary>
        /// <para type="description">Token.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Token.", DontShow = false)]
        public string Token;

        /// <summary>
        /// <para type="description">Access token.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Access token.", DontShow = false)]
        public string AccessToken;

        /// <summary>
        /// <para type="description">The mailbox synchronization date for Mspc.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The mailbox synchronization date for Mspc.", DontShow = false)]
        public System.Nullable<System.DateTime> MspcSynchronizationDate;

        /// <summary>
        /// <para type="description">The sync-ed subscription status for Mspc.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The sync-ed subscription status for Mspc.", DontShow = false)]
        public ManagementProxy.ManagementService.SubscriptionStatus SyncSubscriptionStatus;

        /// <summary>
        /// <para type="description">The status for user</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The status for user", DontShow = false)]
        public System.Nullable<ManagementProxy.ManagementService.UserStatus> Status;

        /// <summary>
        /// <para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Runs in three stages: fill the DTO, send one create request, then emit the created
        /// entity. The field values alone cannot tell an omitted parameter from one passed with its
        /// default value (Guid.Empty, false, DateTime.MinValue or an enum's zero value). So every
        /// copy below is gated on MyInvocation.BoundParameters, which holds only the names the
        /// caller bound. For example, passing just -ConnectorId and -UserId sets exactly those two
        /// DTO properties and no others.
        /// </summary>
        protected override void InternalProcess()
        {
            // A fresh DTO is made for each call. Properties not copied below keep whatever this
            // constructor gives them, and those values go into CreateInternalObject unchanged.
            MailboxDTO entityToAdd = new MailboxDTO();

            // Id is optional. When it is omitted, no id is set here, so the id in the request is
            // whatever the DTO holds by default.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                entityToAdd.Id = this.Id;
            }
            // This bool field reads false whether the parameter is omitted or passed as
            // -IsDeleted:$false; only the second form reaches this assignment.
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                entityToAdd.IsDeleted = this.IsDeleted;
            }
            // ConnectorId is mandatory, so PowerShell binds it before the cmdlet body runs,
            // prompting or failing if it is absent. In normal invocation this branch is taken.
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                entityToAdd.ConnectorId = this.ConnectorId;
            }
            // An omitted Guid field holds Guid.Empty; the guard keeps that value out of the DTO
            // unless the caller passed it explicitly.
            if (MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
            {
                entityToAdd.CustomerEndUserId = this.CustomerEndUserId;
            }
            // UserId is the other mandatory parameter and is bound the same way as ConnectorId.
            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                entityToAdd.UserId = this.UserId;
            }
            // An omitted DateTime field holds DateTime.MinValue; copying only when bound keeps
            // that default out of the DTO.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                entityToAdd.CreateDate = this.CreateDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                entityToAdd.UpdateDate = this.UpdateDate;
            }
            // String parameters are copied as given. An explicit $null binds the key and stores
            // null, while omission leaves the DTO's own value.
            if (MyInvocation.BoundParameters.ContainsKey("ExportEmailAddress"))
            {
                entityToAdd.ExportEmailAddress = this.ExportEmailAddress;
            }
            // The password string is copied verbatim, with no transformation in this method.
            if (MyInvocation.BoundParameters.ContainsKey("ExportPassword"))
            {
                entityToAdd.ExportPassword = this.ExportPassword;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ExportUserName"))
            {
                entityToAdd.ExportUserName = this.ExportUserName;
            }
            // Flags is a non-nullable enum, so an omitted value would read as the enum's zero
            // value; copying only when bound avoids sending that.
            if (MyInvocation.BoundParameters.ContainsKey("Flags"))
            {
                entityToAdd.Flags = this.Flags;
            }
            // This is a nullable enum. Omission leaves the DTO's value, while an explicit $null
            // binds the key and sets the property to null.
            if (MyInvocation.BoundParameters.ContainsKey("DisabledMailboxItemTypes"))
            {
                entityToAdd.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
            }
            // The extended item types arrive as one raw string and are passed through without
            // parsing.
            if (MyInvocation.BoundParameters.ContainsKey("DisabledMailboxExtendedItemTypes"))
            {
                entityToAdd.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
            }
            // The folder filter is stored as text; this method does not compile or test it as a
            // regular expression.
            if (MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
            {
                entityToAdd.FolderFilter = this.FolderFilter;
            }
            // PublicFolderPath is copied whenever it is bound; nothing here checks what kind of
            // mailbox is being created.
            if (MyInvocation.BoundParameters.ContainsKey("PublicFolderPath"))
            {
                entityToAdd.PublicFolderPath = this.PublicFolderPath;
            }
            // Import-side values are copied independently of their export-side counterparts, so
            // either side may be given alone.
            if (MyInvocation.BoundParameters.ContainsKey("ImportEmailAddress"))
            {
                entityToAdd.ImportEmailAddress = this.ImportEmailAddress;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ImportPassword"))
            {
                entityToAdd.ImportPassword = this.ImportPassword;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ImportUserName"))
            {
                entityToAdd.ImportUserName = this.ImportUserName;
            }
            // AdvancedOptions is passed through as one uninterpreted string.
            if (MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
            {
                entityToAdd.AdvancedOptions = this.AdvancedOptions;
            }
            // Nullable longs follow the same rule: -LicensesUsed 5 stores 5, -LicensesUsed $null
            // stores null, and omission stores nothing.
            if (MyInvocation.BoundParameters.ContainsKey("LicensesUsed"))
            {
                entityToAdd.LicensesUsed = this.LicensesUsed;
            }
            if (MyInvocation.BoundParameters.ContainsKey("LastLicensesUsed"))
            {
                entityToAdd.LastLicensesUsed = this.LastLicensesUsed;
            }
            // A nullable Guid lets the caller set the correlation id to null explicitly, which a
            // plain Guid field could not express.
            if (MyInvocation.BoundParameters.ContainsKey("LastCorrelationId"))
            {
                entityToAdd.LastCorrelationId = this.LastCorrelationId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Categories"))
            {
                entityToAdd.Categories = this.Categories;
            }
            // ItemEndDate and ItemStartDate are copied separately, so giving only one of the pair
            // leaves the other at the DTO's value.
            if (MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
            {
                entityToAdd.ItemEndDate = this.ItemEndDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
            {
                entityToAdd.ItemStartDate = this.ItemStartDate;
            }
            // Library and URL values for export and import are four independent strings; any
            // subset may be bound.
            if (MyInvocation.BoundParameters.ContainsKey("ExportLibrary"))
            {
                entityToAdd.ExportLibrary = this.ExportLibrary;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ExportUrl"))
            {
                entityToAdd.ExportUrl = this.ExportUrl;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ImportLibrary"))
            {
                entityToAdd.ImportLibrary = this.ImportLibrary;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ImportUrl"))
            {
                entityToAdd.ImportUrl = this.ImportUrl;
            }
            // Token and AccessToken are independent strings; either may be bound without the
            // other.
            if (MyInvocation.BoundParameters.ContainsKey("Token"))
            {
                entityToAdd.Token = this.Token;
            }
            if (MyInvocation.BoundParameters.ContainsKey("AccessToken"))
            {
                entityToAdd.AccessToken = this.AccessToken;
            }
            // This is a nullable date, so an explicit $null is stored as null rather than being
            // skipped.
            if (MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
            {
                entityToAdd.MspcSynchronizationDate = this.MspcSynchronizationDate;
            }
            // SyncSubscriptionStatus is a non-nullable enum, unlike Status below, so it cannot be
            // set to null from the command line.
            if (MyInvocation.BoundParameters.ContainsKey("SyncSubscriptionStatus"))
            {
                entityToAdd.SyncSubscriptionStatus = this.SyncSubscriptionStatus;
            }
            // Status is a nullable enum; omission and an explicit $null are treated differently,
            // as with the other nullable properties.
            if (MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                entityToAdd.Status = this.Status;
            }
            // AccessLevel is the last property copied; after it the DTO is converted for the
            // create request.
            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                entityToAdd.AccessLevel = this.AccessLevel;
            }

            // Create our create request to execute
            var request = new ManagementProxy.ManagementService.CreateRequest()
            {
                Ticket = Ticket,
                Entities = new ManagementProxy.ManagementService.Entity[]
                {
                    (ManagementProxy.ManagementService.Mailbox)entityToAdd.CreateInternalObject(),
                },
            };

            // Execute our request
            var response = (ManagementProxy.ManagementService.CreateResponse)ExecuteRequest(request);

            // Retrieve the results and map them to our output
            var entityCreated = response.Entities.Single() as ManagementProxy.ManagementService.Mailbox;
            // The entity comes from Single(), which throws InvalidOperationException if the reply
            // holds zero entities or more than one. The `as` cast yields null if that entity is
            // not a Mailbox, and the result is passed to the DTO constructor as is. With
            // enumerateCollection set to true, PowerShell unrolls the value if it is a collection
            // before writing it to the pipeline.
            WriteObject(new MailboxDTO(entityCreated), true);
        }
    }
}
