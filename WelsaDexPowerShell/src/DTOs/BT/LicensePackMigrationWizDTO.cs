/*
 * Converts a license pack between the ManagementService proxy type LicensePackMigrationWiz and a
 * flat DTO. The constructor copies thirty-one properties from a proxy object into the DTO and then
 * calls AfterCreate with that object. CreateInternalObject copies the same thirty-one properties
 * into a new proxy object and returns whatever AfterCreateInternalObject makes of it. No value is
 * checked, converted or derived on either path, so counters, dates and identifiers leave exactly
 * as they arrived. The two mappings must stay in step for a round trip to keep every field.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class LicensePackMigrationWizDTO : EntityDTO {
        public bool IsDeleted { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public Guid InvoiceId { get; set; }

        public Guid MasterLicensePackId { get; set; }

        public Guid LicenseKey { get; set; }

        public Guid PortalId { get; set; }

        public Guid AffiliateUserId { get; set; }

        public Guid AffiliateAccountId { get; set; }

        public DateTime AffiliateGrantDate { get; set; }

        public DateTime ExpireDate { get; set; }

        public LicenseType LicenseType { get; set; }

        public Guid ProductSkuId { get; set; }

        /// <summary>
        /// Purchased, Refunded, Granted, Revoked, Used and Accelerated are plain long counters
        /// copied as-is in both directions; nothing here relates them or rejects a negative value,
        /// so for example Used 12 with Purchased 10 passes through unchanged.
        /// </summary>
        public long Purchased { get; set; }

        public long Refunded { get; set; }

        public long Granted { get; set; }

        public long Revoked { get; set; }

        public long Used { get; set; }

        public long Accelerated { get; set; }

        public bool Upgraded { get; set; }

        public string Restriction { get; set; }

        public string Notification { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Nullable, so a pack without a price carries null rather than 0; both methods assign it
        /// between nullable properties, so null stays null.
        /// </summary>
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// Nullable here, unlike the Guid ExchangeRateId on InvoiceMigrationWizDTO, so an unset
        /// rate is null instead of Guid.Empty.
        /// </summary>
        public Guid? ExchangeRateId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public Guid QuoteId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Overrides the EntityDTO identifier and starts as Guid.Empty when the parameterless
        /// constructor is used.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public Guid UserId { get; set; } = Guid.Empty;

        /// <summary>
        /// AccountId and UserId both start as Guid.Empty; of the three DTOs here, only this one
        /// maps an AccountId.
        /// </summary>
        public Guid AccountId { get; set; } = Guid.Empty;

        /// <summary>
        /// Leaves all properties at their defaults (Guid.Empty, DateTime.MinValue, 0, false or
        /// null) for a caller to fill before CreateInternalObject.
        /// </summary>
        public LicensePackMigrationWizDTO() {}

        /// <summary>
        /// Reads each property of the proxy object into the matching DTO property, then calls
        /// AfterCreate with that object.
        /// </summary>
        public LicensePackMigrationWizDTO(LicensePackMigrationWiz licensePackMigrationWiz) {
            // Errors.AssertNotNull receives the argument before any of its properties is accessed.
            Errors.AssertNotNull(licensePackMigrationWiz);

            this.Id = licensePackMigrationWiz.Id;
            this.IsDeleted = licensePackMigrationWiz.IsDeleted;
            this.CreateDate = licensePackMigrationWiz.CreateDate;
            this.UpdateDate = licensePackMigrationWiz.UpdateDate;
            this.UserId = licensePackMigrationWiz.UserId;
            this.AccountId = licensePackMigrationWiz.AccountId;
            this.InvoiceId = licensePackMigrationWiz.InvoiceId;
            this.MasterLicensePackId = licensePackMigrationWiz.MasterLicensePackId;
            this.LicenseKey = licensePackMigrationWiz.LicenseKey;
            this.PortalId = licensePackMigrationWiz.PortalId;
            this.AffiliateUserId = licensePackMigrationWiz.AffiliateUserId;
            this.AffiliateAccountId = licensePackMigrationWiz.AffiliateAccountId;
            this.AffiliateGrantDate = licensePackMigrationWiz.AffiliateGrantDate;
            this.ExpireDate = licensePackMigrationWiz.ExpireDate;
            this.LicenseType = licensePackMigrationWiz.LicenseType;
            this.ProductSkuId = licensePackMigrationWiz.ProductSkuId;
            this.Purchased = licensePackMigrationWiz.Purchased;
            this.Refunded = licensePackMigrationWiz.Refunded;
            this.Granted = licensePackMigrationWiz.Granted;
            this.Revoked = licensePackMigrationWiz.Revoked;
            this.Used = licensePackMigrationWiz.Used;
            this.Accelerated = licensePackMigrationWiz.Accelerated;
            this.Upgraded = licensePackMigrationWiz.Upgraded;
            this.Restriction = licensePackMigrationWiz.Restriction;
            this.Notification = licensePackMigrationWiz.Notification;
            this.Notes = licensePackMigrationWiz.Notes;
            this.UnitPrice = licensePackMigrationWiz.UnitPrice;
            this.ExchangeRateId = licensePackMigrationWiz.ExchangeRateId;
            this.WorkgroupOrganizationId = licensePackMigrationWiz.WorkgroupOrganizationId;
            this.QuoteId = licensePackMigrationWiz.QuoteId;
            this.AccessLevel = licensePackMigrationWiz.AccessLevel;
            // Runs after all assignments, so AfterCreate can rely on the DTO already holding the
            // copied values.
            AfterCreate(licensePackMigrationWiz);
        }

        public override object CreateInternalObject() {
            // A fresh proxy is made on each call; any proxy property this method does not set
            // keeps the value the LicensePackMigrationWiz constructor gives it.
            var licensePackMigrationWiz = new LicensePackMigrationWiz();
            licensePackMigrationWiz.Id = this.Id;
            licensePackMigrationWiz.IsDeleted = this.IsDeleted;
            licensePackMigrationWiz.CreateDate = this.CreateDate;
            licensePackMigrationWiz.UpdateDate = this.UpdateDate;
            licensePackMigrationWiz.UserId = this.UserId;
            licensePackMigrationWiz.AccountId = this.AccountId;
            licensePackMigrationWiz.InvoiceId = this.InvoiceId;
            licensePackMigrationWiz.MasterLicensePackId = this.MasterLicensePackId;
            licensePackMigrationWiz.LicenseKey = this.LicenseKey;
            licensePackMigrationWiz.PortalId = this.PortalId;
            licensePackMigrationWiz.AffiliateUserId = this.AffiliateUserId;
            licensePackMigrationWiz.AffiliateAccountId = this.AffiliateAccountId;
            licensePackMigrationWiz.AffiliateGrantDate = this.AffiliateGrantDate;
            licensePackMigrationWiz.ExpireDate = this.ExpireDate;
            licensePackMigrationWiz.LicenseType = this.LicenseType;
            licensePackMigrationWiz.ProductSkuId = this.ProductSkuId;
            licensePackMigrationWiz.Purchased = this.Purchased;
            licensePackMigrationWiz.Refunded = this.Refunded;
            licensePackMigrationWiz.Granted = this.Granted;
            licensePackMigrationWiz.Revoked = this.Revoked;
            licensePackMigrationWiz.Used = this.Used;
            licensePackMigrationWiz.Accelerated = this.Accelerated;
            licensePackMigrationWiz.Upgraded = this.Upgraded;
            licensePackMigrationWiz.Restriction = this.Restriction;
            licensePackMigrationWiz.Notification = this.Notification;
            licensePackMigrationWiz.Notes = this.Notes;
            licensePackMigrationWiz.UnitPrice = this.UnitPrice;
            licensePackMigrationWiz.ExchangeRateId = this.ExchangeRateId;
            licensePackMigrationWiz.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            licensePackMigrationWiz.QuoteId = this.QuoteId;
            licensePackMigrationWiz.AccessLevel = this.AccessLevel;

            // Returns the result of AfterCreateInternalObject for the filled proxy, typed as
            // object, so callers cast it.
            return AfterCreateInternalObject(licensePackMigrationWiz);
        }
    }
}
