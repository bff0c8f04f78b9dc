/*
 * Mirrors a hybrid migration mailbox record, with its batch, connector, organizational unit,
 * status, preferences, license and size figures. It converts the record to and from the management
 * service's HybridMailbox. The constructor runs the not-null check, copies all twenty-two
 * properties and then calls AfterCreate. CreateInternalObject builds a new HybridMailbox from the
 * same twenty-two and returns whatever AfterCreateInternalObject returns. A property added to one
 * copy list must be added to the other, or it falls back to its default when a DTO read from the
 * service is sent back.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class HybridMailboxDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        /// <summary>
        /// BatchId is a plain Guid that is Guid.Empty when unset, while PreBatchId is nullable and
        /// may be null.
        /// </summary>
        public Guid BatchId { get; set; }

        public Guid? PreBatchId { get; set; }

        public Guid ConnectorId { get; set; }

        public Guid OrganizationalUnitId { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Version { get; set; }

        public string PrimarySMTPAddress { get; set; }

        public HybridMigrationStatus Status { get; set; }

        /// <summary>
        /// Copied alongside Status but independently, so setting one does not change the other.
        /// </summary>
        public string StatusMessage { get; set; }

        /// <summary>
        /// Assigned directly in both directions rather than copied field by field.
        /// </summary>
        public HybridPreferences Preferences { get; set; }

        public Guid? ExchangeGuid { get; set; }

        public Guid? DelegateGroupId { get; set; }

        public Guid LicensePackId { get; set; }

        public HybridLicenseStatus LicenseStatus { get; set; }

        /// <summary>
        /// The nullable counts keep null apart from 0, and both MailboxItemsCount and
        /// MailboxSizeInKB pass null through unchanged.
        /// </summary>
        public int? MailboxItemsCount { get; set; }

        public int? MailboxSizeInKB { get; set; }

        public string RecipientTypeDetails { get; set; }

        /// <summary>
        /// The string identity fields, PrimarySMTPAddress and UserPrincipalName, are copied as is
        /// with no format checks.
        /// </summary>
        public string UserPrincipalName { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves Status and LicenseStatus at their enums' zero value and all nullable fields null.
        /// </summary>
        public HybridMailboxDTO() {}

        public HybridMailboxDTO(HybridMailbox hybridMailbox) {
            Errors.AssertNotNull(hybridMailbox);

            this.Id = hybridMailbox.Id;
            this.IsDeleted = hybridMailbox.IsDeleted;
            this.BatchId = hybridMailbox.BatchId;
            this.PreBatchId = hybridMailbox.PreBatchId;
            this.ConnectorId = hybridMailbox.ConnectorId;
            this.OrganizationalUnitId = hybridMailbox.OrganizationalUnitId;
            this.CreateDate = hybridMailbox.CreateDate;
            this.UpdateDate = hybridMailbox.UpdateDate;
            this.Version = hybridMailbox.Version;
            this.PrimarySMTPAddress = hybridMailbox.PrimarySMTPAddress;
            this.Status = hybridMailbox.Status;
            this.StatusMessage = hybridMailbox.StatusMessage;
            this.Preferences = hybridMailbox.Preferences;
            this.ExchangeGuid = hybridMailbox.ExchangeGuid;
            this.DelegateGroupId = hybridMailbox.DelegateGroupId;
            this.LicensePackId = hybridMailbox.LicensePackId;
            this.LicenseStatus = hybridMailbox.LicenseStatus;
            this.MailboxItemsCount = hybridMailbox.MailboxItemsCount;
            this.MailboxSizeInKB = hybridMailbox.MailboxSizeInKB;
            this.RecipientTypeDetails = hybridMailbox.RecipientTypeDetails;
            this.UserPrincipalName = hybridMailbox.UserPrincipalName;
            this.AccessLevel = hybridMailbox.AccessLevel;
            // Called only after all twenty-two properties are set.
            AfterCreate(hybridMailbox);
        }

        public override object CreateInternalObject() {
            var hybridMailbox = new HybridMailbox();
            hybridMailbox.Id = this.Id;
            hybridMailbox.IsDeleted = this.IsDeleted;
            hybridMailbox.BatchId = this.BatchId;
            hybridMailbox.PreBatchId = this.PreBatchId;
            hybridMailbox.ConnectorId = this.ConnectorId;
            hybridMailbox.OrganizationalUnitId = this.OrganizationalUnitId;
            hybridMailbox.CreateDate = this.CreateDate;
            hybridMailbox.UpdateDate = this.UpdateDate;
            hybridMailbox.Version = this.Version;
            hybridMailbox.PrimarySMTPAddress = this.PrimarySMTPAddress;
            hybridMailbox.Status = this.Status;
            hybridMailbox.StatusMessage = this.StatusMessage;
            hybridMailbox.Preferences = this.Preferences;
            hybridMailbox.ExchangeGuid = this.ExchangeGuid;
            hybridMailbox.DelegateGroupId = this.DelegateGroupId;
            hybridMailbox.LicensePackId = this.LicensePackId;
            hybridMailbox.LicenseStatus = this.LicenseStatus;
            hybridMailbox.MailboxItemsCount = this.MailboxItemsCount;
            hybridMailbox.MailboxSizeInKB = this.MailboxSizeInKB;
            hybridMailbox.RecipientTypeDetails = this.RecipientTypeDetails;
            hybridMailbox.UserPrincipalName = this.UserPrincipalName;
            hybridMailbox.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(hybridMailbox);
        }
    }
}
