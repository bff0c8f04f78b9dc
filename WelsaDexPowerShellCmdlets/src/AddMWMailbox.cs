/*
 * Defines an Add-MW_Mailbox cmdlet that builds one mailbox entity from its parameters and sends it
 * to the service in a single create request. InternalProcess copies every parameter field onto a
 * new MigrationProxy.WebApi.Mailbox. It wraps that entity in a CreateRequest that carries the
 * inherited Ticket and passes the request to the inherited ExecuteRequest. The entities in the
 * response are then written to the pipeline. Only ConnectorId is mandatory, yet every field is
 * sent whether or not the caller supplied a value for it.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Management.Automation;

    /// <summary>
    /// The command name scripts call is built from the verb Add plus the noun given here, so
    /// changing the noun renames the command.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_Mailbox")]
    [System.ComponentModel.Description("Represents a mailbox.")]
    public class AddMWMailbox : MWBaseCmdLet
    {
        /// <summary>
        /// When left unbound, Id is sent as Guid.Empty.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id = System.Guid.Empty;

        /// <summary>
        /// Mandatory, so PowerShell prompts for or rejects a call without it; the Guid.Empty
        /// initializer is overwritten whenever the cmdlet runs.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public System.Guid ConnectorId = System.Guid.Empty;

        /// <summary>
        /// Non-nullable value-type parameters such as this one, CreateDate, UpdateDate, Flags and
        /// SyncSubscriptionStatus cannot express "not given". When omitted, they are still sent as
        /// their type defaults: Guid.Empty, DateTime.MinValue, or the enum value 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Customer end user ID.")]
        public System.Guid CustomerEndUserId;

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public System.DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public System.DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Export email address.")]
        public string ExportEmailAddress;

        [Parameter(Mandatory = false, HelpMessage = "Export password (clear).")]
        public string ExportPassword;

        [Parameter(Mandatory = false, HelpMessage = "Export user name.")]
        public string ExportUserName;

        [Parameter(Mandatory = false, HelpMessage = "Flags.")]
        public MigrationProxy.WebApi.MailboxFlags Flags;

        /// <summary>
        /// This parameter is nullable, like LicensesUsed, LastCorrelationId and the item and
        /// synchronization dates, so it stays null when omitted and the mailbox receives null
        /// rather than a type default.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Disabled item types for the mailbox.\n            Todo(jdoe): make it not null.")]
        public MigrationProxy.WebApi.MailboxItemTypes? DisabledMailboxItemTypes;

        [Parameter(Mandatory = false, HelpMessage = "Disabled extended item types for the mailbox.")]
        public string DisabledMailboxExtendedItemTypes;

        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.")]
        public string FolderFilter;

        [Parameter(Mandatory = false, HelpMessage = "Public folder root path.\n            This value is only set if the \"mailbox\" is a public folder.")]
        public string PublicFolderPath;

        [Parameter(Mandatory = false, HelpMessage = "Import email address.")]
        public string ImportEmailAddress;

        [Parameter(Mandatory = false, HelpMessage = "Import password (clear).")]
        public string ImportPassword;

        [Parameter(Mandatory = false, HelpMessage = "Import user name.")]
        public string ImportUserName;

        [Parameter(Mandatory = false, HelpMessage = "Advanced options.")]
        public string AdvancedOptions;

        [Parameter(Mandatory = false, HelpMessage = "Licenses consumed.")]
        public long? LicensesUsed;

        [Parameter(Mandatory = false, HelpMessage = "Last licenses consumed.")]
        public long? LastLicensesUsed;

        [Parameter(Mandatory = false, HelpMessage = "Last correlation ID.")]
        public System.Guid? LastCorrelationId;

        [Parameter(Mandatory = false, HelpMessage = "Categories.")]
        public string Categories;

        [Parameter(Mandatory = false, HelpMessage = "Item end date.")]
        public DateTime? ItemEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Item start date.")]
        public DateTime? ItemStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Export Library.")]
        public string ExportLibrary;

        [Parameter(Mandatory = false, HelpMessage = "Export Url.")]
        public string ExportUrl;

        [Parameter(Mandatory = false, HelpMessage = "Import Library.")]
        public string ImportLibrary;

        [Parameter(Mandatory = false, HelpMessage = "Import Url.")]
        public string ImportUrl;

        [Parameter(Mandatory = false, HelpMessage = "Token.")]
        public string Token;

        [Parameter(Mandatory = false, HelpMessage = "Access token.")]
        public string AccessToken;

        [Parameter(Mandatory = false, HelpMessage = "The mailbox synchronization date for Mspc.")]
        public DateTime? MspcSynchronizationDate;

        [Parameter(Mandatory = false, HelpMessage = "The synchonized end user subscription status from MSPC.")]
        public MigrationProxy.WebApi.SubscriptionStatus SyncSubscriptionStatus;

        [Parameter(Mandatory = false, HelpMessage = "The synchonized end user subscription status from MSPC.")]
        public MigrationProxy.WebApi.UserStatus? Status;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public System.String AccessLevel;

        /// <summary>
        /// No BoundParameters check is made here, unlike Set-MW_LicensePack. Each field is copied
        /// unconditionally, so omitting a parameter cannot be told apart from passing its default
        /// value, and adding a new mailbox property means adding both a parameter field and an
        /// assignment here.
        /// </summary>
        protected override void InternalProcess()
        {
            MigrationProxy.WebApi.Mailbox mailbox = new MigrationProxy.WebApi.Mailbox();

            mailbox.Id = this.Id;
            mailbox.ConnectorId = this.ConnectorId;
            mailbox.CustomerEndUserId = this.CustomerEndUserId;
            mailbox.CreateDate = this.CreateDate;
            mailbox.UpdateDate = this.UpdateDate;
            mailbox.ExportEmailAddress = this.ExportEmailAddress;
            mailbox.ExportPassword = this.ExportPassword;
            mailbox.ExportUserName = this.ExportUserName;
            mailbox.Flags = this.Flags;
            mailbox.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
            mailbox.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
            mailbox.FolderFilter = this.FolderFilter;
            mailbox.PublicFolderPath = this.PublicFolderPath;
            mailbox.ImportEmailAddress = this.ImportEmailAddress;
            mailbox.ImportPassword = this.ImportPassword;
            mailbox.ImportUserName = this.ImportUserName;
            mailbox.AdvancedOptions = this.AdvancedOptions;
            mailbox.LicensesUsed = this.LicensesUsed;
            mailbox.LastLicensesUsed = this.LastLicensesUsed;
            mailbox.LastCorrelationId = this.LastCorrelationId;
            mailbox.Categories = this.Categories;
            mailbox.ItemEndDate = this.ItemEndDate;
            mailbox.ItemStartDate = this.ItemStartDate;
            mailbox.ExportLibrary = this.ExportLibrary;
            mailbox.ExportUrl = this.ExportUrl;
            mailbox.ImportLibrary = this.ImportLibrary;
            mailbox.ImportUrl = this.ImportUrl;
            mailbox.Token = this.Token;
            mailbox.AccessToken = this.AccessToken;
            mailbox.MspcSynchronizationDate = this.MspcSynchronizationDate;
            mailbox.SyncSubscriptionStatus = this.SyncSubscriptionStatus;
            mailbox.Status = this.Status;
            mailbox.AccessLevel = this.AccessLevel;

            // The request holds exactly this one mailbox. The Ticket inherited from MWBaseCmdLet
            // is attached unchanged.
            MigrationProxy.WebApi.CreateRequest CreateRequest = new MigrationProxy.WebApi.CreateRequest();
            CreateRequest.Ticket = this.Ticket;
            CreateRequest.Entities = new MigrationProxy.WebApi.Entity[] { mailbox };
            // The result is cast to CreateResponse. A response of another type throws
            // InvalidCastException here, and a null response fails on the next line when Entities
            // is read.
            MigrationProxy.WebApi.CreateResponse CreateResponse = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(CreateRequest);

            // Passing true enumerates the returned array, so each created entity reaches the
            // pipeline as its own object rather than as one array.
            WriteObject(CreateResponse.Entities, true);
        }
    }
}
