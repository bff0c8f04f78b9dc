/*
 * Defines Set-MW_Mailbox, which edits existing MigrationProxy.WebApi.Mailbox objects and saves
 * them. The mailbox array the caller passes is first replaced by the result of
 * LinqUtils.CloneObject. Every parameter the caller actually bound is then written onto each
 * mailbox in that array. The whole array goes to the service in one UpdateRequest, and the updated
 * entities returned are written to the pipeline. Parameters the caller leaves out leave the
 * matching mailbox property untouched, because every assignment is gated on PowerShell's record of
 * which parameters were bound.
 */
using System;
using System.ComponentModel;
using System.Management.Automation.Provider;
using System.Management.Automation;
using System.Security.Cryptography;


namespace WelsaDex.Powershell.Cmdlets
{
    #region Entity specialized cmdlets
		#region Mailbox Specialized cmdlets
	/// <summary>
    /// Represents the mailbox.
    /// </summary>
	[Cmdlet(VerbsCommon.Set, "MW_Mailbox")]
    [Description("Represents a mailbox.")]
    public class SetMWMailbox : MWBaseCmdLet
    {
    	
        /// <summary>
        /// The field is lowercase, so the parameter is -mailbox. It is the only parameter not
        /// checked against BoundParameters; every other field is applied only when present there.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.Mailbox[] mailbox;
        
        /// <summary>
        /// ConnectorId and CustomerEndUserId are non-nullable Guids. Only the bound-parameter check
        /// stops an omitted one from overwriting the mailbox's existing value with Guid.Empty.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;
        
        [Parameter(Mandatory = false, HelpMessage = "Customer end user ID.", DontShow = false)]
        public Guid CustomerEndUserId;
        
        [Parameter(Mandatory = false, HelpMessage = "Export email address.", DontShow = false)]
        public string ExportEmailAddress;
        
        [Parameter(Mandatory = false, HelpMessage = "Export password (clear).", DontShow = false)]
        public string ExportPassword;
        
        [Parameter(Mandatory = false, HelpMessage = "Export user name.", DontShow = false)]
        public string ExportUserName;
        
        [Parameter(Mandatory = false, HelpMessage = "Flags.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxFlags Flags;
        
        /// <summary>
        /// Because this is nullable, an explicit -DisabledMailboxItemTypes $null is bound and
        /// clears the property, while omitting it keeps the current value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Disabled item types for the mailbox.\n            Todo(jdoe): make it not null.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxItemTypes? DisabledMailboxItemTypes;
        
        [Parameter(Mandatory = false, HelpMessage = "Disabled extended item types for the mailbox.", DontShow = false)]
        public string DisabledMailboxExtendedItemTypes;
        
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public string FolderFilter;
        
        [Parameter(Mandatory = false, HelpMessage = "Public folder root path.\n            This value is only set if the \"mailbox\" is a public folder.", DontShow = false)]
        public string PublicFolderPath;
        
        [Parameter(Mandatory = false, HelpMessage = "Import email address.", DontShow = false)]
        public string ImportEmailAddress;
        
        [Parameter(Mandatory = false, HelpMessage = "Import password (clear).", DontShow = false)]
        public string ImportPassword;
        
        [Parameter(Mandatory = false, HelpMessage = "Import user name.", DontShow = false)]
        public string ImportUserName;
        
        [Parameter(Mandatory = false, HelpMessage = "Advanced options.", DontShow = false)]
        public string AdvancedOptions;
        
        /// <summary>
        /// LicensesUsed, LastLicensesUsed and LastCorrelationId are nullable. Passing $null for any
        /// of them sets that property to null.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Licenses consumed.", DontShow = false)]
        public long? LicensesUsed;
        
        [Parameter(Mandatory = false, HelpMessage = "Last licenses consumed.", DontShow = false)]
        public long? LastLicensesUsed;
        
        [Parameter(Mandatory = false, HelpMessage = "Last correlation ID.", DontShow = false)]
        public Guid? LastCorrelationId;
        
        [Parameter(Mandatory = false, HelpMessage = "Categories.", DontShow = false)]
        public string Categories;
        
        /// <summary>
        /// The date parameters here are nullable and have no initializers, so an omitted date never
        /// reaches the mailbox.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public DateTime? ItemEndDate;
        
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public DateTime? ItemStartDate;
        
        [Parameter(Mandatory = false, HelpMessage = "Export Library.", DontShow = false)]
        public string ExportLibrary;
        
        [Parameter(Mandatory = false, HelpMessage = "Export Url.", DontShow = false)]
        public string ExportUrl;
        
        [Parameter(Mandatory = false, HelpMessage = "Import Library.", DontShow = false)]
        public string ImportLibrary;
        
        [Parameter(Mandatory = false, HelpMessage = "Import Url.", DontShow = false)]
        public string ImportUrl;
        
        [Parameter(Mandatory = false, HelpMessage = "Token.", DontShow = false)]
        public string Token;
        
        [Parameter(Mandatory = false, HelpMessage = "Access token.", DontShow = false)]
        public string AccessToken;
        
        [Parameter(Mandatory = false, HelpMessage = "The mailbox synchronization date for Mspc.", DontShow = false)]
        public global::System.DateTime? MspcSynchronizationDate;
        
        /// <summary>
        /// This is nullable. An explicit $null is applied, while an omitted value is not.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The synchonized end user subscription status from MSPC.", DontShow = false)]
        public MigrationProxy.WebApi.UserStatus? Status;
        
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
        /// <summary>
        /// Processes the objects given by the user.
        /// </summary>
        protected override void InternalProcess()
        {
            // The field is reassigned to what CloneObject returns. The edits below and the update
            // request all work on that returned array, not on the reference the caller bound.
            this.mailbox = LinqUtils.CloneObject(this.mailbox);
            // The same bound values are applied to every mailbox. For example, two mailboxes with
            // -FolderFilter "Inbox" both end up with FolderFilter "Inbox".
            foreach (MigrationProxy.WebApi.Mailbox entity in this.mailbox)
            {
                // ContainsKey is true only for parameters the caller actually supplied, even when
                // the value equals the type's default. For example, -Flags 0 is applied and sets
                // Flags to zero, while omitting -Flags leaves it as it was.
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    entity.ConnectorId = this.ConnectorId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
                {
                    entity.CustomerEndUserId = this.CustomerEndUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportEmailAddress"))
                {
                    entity.ExportEmailAddress = this.ExportEmailAddress;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportPassword"))
                {
                    entity.ExportPassword = this.ExportPassword;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportUserName"))
                {
                    entity.ExportUserName = this.ExportUserName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Flags"))
                {
                    entity.Flags = this.Flags;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxItemTypes"))
                {
                    entity.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxExtendedItemTypes"))
                {
                    entity.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
                {
                    entity.FolderFilter = this.FolderFilter;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PublicFolderPath"))
                {
                    entity.PublicFolderPath = this.PublicFolderPath;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportEmailAddress"))
                {
                    entity.ImportEmailAddress = this.ImportEmailAddress;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportPassword"))
                {
                    entity.ImportPassword = this.ImportPassword;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserName"))
                {
                    entity.ImportUserName = this.ImportUserName;
                }

                // As with every check here, an explicit empty string or $null for a string
                // parameter is bound, so it overwrites the stored value.
                if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
                {
                    entity.AdvancedOptions = this.AdvancedOptions;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LicensesUsed"))
                {
                    entity.LicensesUsed = this.LicensesUsed;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastLicensesUsed"))
                {
                    entity.LastLicensesUsed = this.LastLicensesUsed;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastCorrelationId"))
                {
                    entity.LastCorrelationId = this.LastCorrelationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Categories"))
                {
                    entity.Categories = this.Categories;
                }

                // ItemEndDate and ItemStartDate are each applied only when bound, so a caller can
                // change one end of the date window and keep the other.
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
                {
                    entity.ItemEndDate = this.ItemEndDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
                {
                    entity.ItemStartDate = this.ItemStartDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportLibrary"))
                {
                    entity.ExportLibrary = this.ExportLibrary;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportUrl"))
                {
                    entity.ExportUrl = this.ExportUrl;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportLibrary"))
                {
                    entity.ImportLibrary = this.ImportLibrary;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportUrl"))
                {
                    entity.ImportUrl = this.ImportUrl;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Token"))
                {
                    entity.Token = this.Token;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessToken"))
                {
                    entity.AccessToken = this.AccessToken;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
                {
                    entity.MspcSynchronizationDate = this.MspcSynchronizationDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    entity.Status = this.Status;
                }

                // Each key is a literal string that must match its field name. Renaming a field
                // without changing its string makes that parameter silently ignored.
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            // All mailboxes are saved together in one request that carries the base class's
            // ticket.
            MigrationProxy.WebApi.UpdateRequest request = new MigrationProxy.WebApi.UpdateRequest();
            request.Ticket = this.Ticket;
            request.Entities = this.mailbox;
            // The cast throws InvalidCastException if the service answers with anything other than
            // an UpdateResponse.
            MigrationProxy.WebApi.UpdateResponse response = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(request);
            // Passing true writes each returned entity to the pipeline separately, rather than as
            // one array.
            this.WriteObject(response.Entities, true);
        }
    }

    #endregion
    #endregion
}
