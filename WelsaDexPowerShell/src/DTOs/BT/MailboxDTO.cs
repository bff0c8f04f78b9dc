/*
 * Converts a mailbox between the ManagementService proxy type Mailbox and a flat DTO that maps
 * thirty-five properties. Construction from a Mailbox copies each of them, including the export
 * and import user names and passwords and the Token and AccessToken strings, and then calls
 * AfterCreate. CreateInternalObject fills a new Mailbox from the DTO and returns what
 * AfterCreateInternalObject yields. Nothing is transformed on the way, so a nullable property
 * stays null and strings pass over unchanged. Both methods must list the same properties, or a
 * field set on one side is dropped on a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class MailboxDTO : EntityDTO {
        public bool IsDeleted { get; set; }

        public Guid CustomerEndUserId { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public string ExportEmailAddress { get; set; }

        /// <summary>
        /// Export and import passwords are held as plain strings and copied unchanged in both
        /// directions, so whatever the proxy object held can be read from the DTO.
        /// </summary>
        public string ExportPassword { get; set; }

        public string ExportUserName { get; set; }

        public MailboxFlags Flags { get; set; }

        /// <summary>
        /// Nullable: null means the proxy carried no value, which is distinct from every
        /// MailboxItemTypes value, and CreateInternalObject passes null back out as null.
        /// </summary>
        public MailboxItemTypes? DisabledMailboxItemTypes { get; set; }

        public string DisabledMailboxExtendedItemTypes { get; set; }

        public string FolderFilter { get; set; }

        public string PublicFolderPath { get; set; }

        public string ImportEmailAddress { get; set; }

        public string ImportPassword { get; set; }

        public string ImportUserName { get; set; }

        public string AdvancedOptions { get; set; }

        /// <summary>
        /// LicensesUsed and LastLicensesUsed are nullable counts; a null is carried through rather
        /// than turned into 0.
        /// </summary>
        public long? LicensesUsed { get; set; }

        public long? LastLicensesUsed { get; set; }

        public Guid? LastCorrelationId { get; set; }

        public string Categories { get; set; }
        
        /// <summary>
        /// ItemEndDate and ItemStartDate are copied independently; nothing here checks that the
        /// start falls before the end.
        /// </summary>
        public DateTime? ItemEndDate { get; set; }

        public DateTime? ItemStartDate { get; set; }

        public string ExportLibrary { get; set; }

        public string ExportUrl { get; set; }

        public string ImportLibrary { get; set; }

        public string ImportUrl { get; set; }

        public string Token { get; set; }

        public string AccessToken { get; set; }

        public DateTime? MspcSynchronizationDate { get; set; }

        public SubscriptionStatus SyncSubscriptionStatus { get; set; }

        /// <summary>
        /// Nullable, while SyncSubscriptionStatus just above is not, so of the two only Status can
        /// be absent.
        /// </summary>
        public UserStatus? Status { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Overrides the EntityDTO identifier and starts as Guid.Empty for a DTO built by the
        /// parameterless constructor.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        /// <summary>
        /// ConnectorId and UserId also start as Guid.Empty; the copying constructor overwrites both
        /// with the proxy's values.
        /// </summary>
        public Guid ConnectorId { get; set; } = Guid.Empty;

        public Guid UserId { get; set; } = Guid.Empty;

        /// <summary>
        /// Leaves every property at its default for a caller to set before CreateInternalObject.
        /// </summary>
        public MailboxDTO() {}

        /// <summary>
        /// Passes the given Mailbox to Errors.AssertNotNull first, then copies each of its
        /// properties into this DTO, and calls AfterCreate last.
        /// </summary>
        public MailboxDTO(Mailbox mailbox) {
            Errors.AssertNotNull(mailbox);

            this.Id = mailbox.Id;
            this.IsDeleted = mailbox.IsDeleted;
            this.ConnectorId = mailbox.ConnectorId;
            this.CustomerEndUserId = mailbox.CustomerEndUserId;
            this.UserId = mailbox.UserId;
            this.CreateDate = mailbox.CreateDate;
            this.UpdateDate = mailbox.UpdateDate;
            this.ExportEmailAddress = mailbox.ExportEmailAddress;
            this.ExportPassword = mailbox.ExportPassword;
            this.ExportUserName = mailbox.ExportUserName;
            this.Flags = mailbox.Flags;
            this.DisabledMailboxItemTypes = mailbox.DisabledMailboxItemTypes;
            this.DisabledMailboxExtendedItemTypes = mailbox.DisabledMailboxExtendedItemTypes;
            this.FolderFilter = mailbox.FolderFilter;
            this.PublicFolderPath = mailbox.PublicFolderPath;
            this.ImportEmailAddress = mailbox.ImportEmailAddress;
            this.ImportPassword = mailbox.ImportPassword;
            this.ImportUserName = mailbox.ImportUserName;
            this.AdvancedOptions = mailbox.AdvancedOptions;
            this.LicensesUsed = mailbox.LicensesUsed;
            this.LastLicensesUsed = mailbox.LastLicensesUsed;
            this.LastCorrelationId = mailbox.LastCorrelationId;
            this.Categories = mailbox.Categories;
            this.ItemEndDate = mailbox.ItemEndDate;
            this.ItemStartDate = mailbox.ItemStartDate;
            this.ExportLibrary = mailbox.ExportLibrary;
            this.ExportUrl = mailbox.ExportUrl;
            this.ImportLibrary = mailbox.ImportLibrary;
            this.ImportUrl = mailbox.ImportUrl;
            this.Token = mailbox.Token;
            this.AccessToken = mailbox.AccessToken;
            this.MspcSynchronizationDate = mailbox.MspcSynchronizationDate;
            this.SyncSubscriptionStatus = mailbox.SyncSubscriptionStatus;
            this.Status = mailbox.Status;
            this.AccessLevel = mailbox.AccessLevel;
            // This is the last step, so AfterCreate sees the DTO with every property already
            // copied.
            AfterCreate(mailbox);
        }

        /// <summary>
        /// Starts from a new Mailbox on every call; any of its properties not assigned below keeps
        /// the value the Mailbox constructor gives it.
        /// </summary>
        public override object CreateInternalObject() {
            var mailbox = new Mailbox();
            mailbox.Id = this.Id;
            mailbox.IsDeleted = this.IsDeleted;
            mailbox.ConnectorId = this.ConnectorId;
            mailbox.CustomerEndUserId = this.CustomerEndUserId;
            mailbox.UserId = this.UserId;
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

            // The return value is AfterCreateInternalObject's result for the filled Mailbox, typed
            // as object, so callers cast it.
            return AfterCreateInternalObject(mailbox);
        }
    }
}
