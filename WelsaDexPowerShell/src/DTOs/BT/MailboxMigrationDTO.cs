/*
 * Maps one mailbox migration record between the ManagementProxy.ManagementService MailboxMigration
 * type and a plain object with public get/set properties. The copying constructor reads each
 * property declared here from the source and then calls AfterCreate. CreateInternalObject writes
 * the same properties into a new MailboxMigration and returns what AfterCreateInternalObject
 * yields. Property initializers only shape DTOs made with the parameterless constructor, since the
 * copying constructor overwrites each initialized property.
 */
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using System;
using System.Globalization;

namespace WelsaDex.PowerShell.DTOs.BT
{
    /// <summary>
    /// Type-safe, simple DTO, no dependencies on internal types of the PowerShell framework.
    /// </summary>
    public class MailboxMigrationDTO : EntityDTO
    {
        #region Base class overrides

        /// <summary>
        /// Overrides the base class's Id. The copying constructor replaces this initial value with
        /// the source's Id.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        #endregion Base class overrides

        #region Constructors and public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public MailboxMigrationDTO()
            : base()
        {
        }

        /// <summary>
        /// Constructor, based on an internal object.
        /// </summary>
        /// <param name="mailboxMigration">The source internal object.</param>
        public MailboxMigrationDTO(MailboxMigration mailboxMigration)
            : base()
        {
            // Called before any property of the source is read. Keep it ahead of the copy lines.
            Errors.AssertNotNull(mailboxMigration);

            this.Id = mailboxMigration.Id;
            this.IsDeleted = mailboxMigration.IsDeleted;

            this.CreateDate = mailboxMigration.CreateDate;
            this.UpdateDate = mailboxMigration.UpdateDate;
            this.MailboxId = mailboxMigration.MailboxId;
            this.ConnectorId = mailboxMigration.ConnectorId;
            this.ServerId = mailboxMigration.ServerId;
            this.UserId = mailboxMigration.UserId;
            // Whatever the source holds replaces the far-future and earliest-date defaults
            // declared below.
            this.ItemEndDate = mailboxMigration.ItemEndDate;
            this.ItemStartDate = mailboxMigration.ItemStartDate;
            this.UseServerAffinity = mailboxMigration.UseServerAffinity;
            this.Version = mailboxMigration.Version;
            this.Tags = mailboxMigration.Tags;
            this.StartDate = mailboxMigration.StartDate;
            this.StartRequestedDate = mailboxMigration.StartRequestedDate;
            this.CompleteDate = mailboxMigration.CompleteDate;
            this.FailureMessage = mailboxMigration.FailureMessage;
            this.FailureStack = mailboxMigration.FailureStack;
            this.IpAddress = mailboxMigration.IpAddress;
            this.MaximumDataTransfer = mailboxMigration.MaximumDataTransfer;
            this.MaximumItemsPerFolder = mailboxMigration.MaximumItemsPerFolder;
            this.Priority = mailboxMigration.Priority;
            // RepairStartDate starts at DateTime.MinValue while RepairEndDate starts at the last
            // second of year 9999. Both are overwritten here from the source.
            this.RepairStartDate = mailboxMigration.RepairStartDate;
            this.RepairEndDate = mailboxMigration.RepairEndDate;
            this.Status = mailboxMigration.Status;
            this.Type = mailboxMigration.Type;
            this.LicensePackId = mailboxMigration.LicensePackId;
            this.MasterLicensePackId = mailboxMigration.MasterLicensePackId;
            this.ConsumedLicense = mailboxMigration.ConsumedLicense;
            this.Restriction = mailboxMigration.Restriction;
            this.MigrationServerIp = mailboxMigration.MigrationServerIp;
            this.ItemTypes = mailboxMigration.ItemTypes;
            this.ExtendedItemTypes = mailboxMigration.ExtendedItemTypes;
            this.AccessToken = mailboxMigration.AccessToken;
            this.ProductSkuId = mailboxMigration.ProductSkuId;
            this.AssignmentCount = mailboxMigration.AssignmentCount;
            this.AccessLevel = mailboxMigration.AccessLevel;
            // Kept after the last assignment so AfterCreate sees every copied value.
            this.AfterCreate(mailboxMigration);
        }

        /// <summary>
        /// Create the internal object.
        /// </summary>
        /// <returns>The internal object.</returns>
        public override object CreateInternalObject()
        {
            // A new MailboxMigration is filled from this DTO. Each property listed below replaces
            // what the new object started with.
            var mailboxMigration = new MailboxMigration();

            mailboxMigration.Id = this.Id;
            mailboxMigration.IsDeleted = this.IsDeleted;

            mailboxMigration.CreateDate = this.CreateDate;
            mailboxMigration.UpdateDate = this.UpdateDate;
            mailboxMigration.MailboxId = this.MailboxId;
            mailboxMigration.ConnectorId = this.ConnectorId;
            mailboxMigration.ServerId = this.ServerId;
            mailboxMigration.UserId = this.UserId;
            mailboxMigration.ItemEndDate = this.ItemEndDate;
            mailboxMigration.ItemStartDate = this.ItemStartDate;
            mailboxMigration.UseServerAffinity = this.UseServerAffinity;
            mailboxMigration.Version = this.Version;
            mailboxMigration.Tags = this.Tags;
            mailboxMigration.StartDate = this.StartDate;
            mailboxMigration.StartRequestedDate = this.StartRequestedDate;
            mailboxMigration.CompleteDate = this.CompleteDate;
            mailboxMigration.FailureMessage = this.FailureMessage;
            mailboxMigration.FailureStack = this.FailureStack;
            mailboxMigration.IpAddress = this.IpAddress;
            mailboxMigration.MaximumDataTransfer = this.MaximumDataTransfer;
            mailboxMigration.MaximumItemsPerFolder = this.MaximumItemsPerFolder;
            mailboxMigration.Priority = this.Priority;
            mailboxMigration.RepairStartDate = this.RepairStartDate;
            mailboxMigration.RepairEndDate = this.RepairEndDate;
            mailboxMigration.Status = this.Status;
            mailboxMigration.Type = this.Type;
            mailboxMigration.LicensePackId = this.LicensePackId;
            mailboxMigration.MasterLicensePackId = this.MasterLicensePackId;
            mailboxMigration.ConsumedLicense = this.ConsumedLicense;
            mailboxMigration.Restriction = this.Restriction;
            mailboxMigration.MigrationServerIp = this.MigrationServerIp;
            mailboxMigration.ItemTypes = this.ItemTypes;
            mailboxMigration.ExtendedItemTypes = this.ExtendedItemTypes;
            mailboxMigration.AccessToken = this.AccessToken;
            mailboxMigration.ProductSkuId = this.ProductSkuId;
            mailboxMigration.AssignmentCount = this.AssignmentCount;
            mailboxMigration.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object, not the local directly, so callers cast it.
            return this.AfterCreateInternalObject(mailboxMigration);
        }

        #endregion Constructors and public methods

        #region Properties

        /// <summary>
        /// MailboxId, ConnectorId and UserId start as Guid.Empty. Set them before
        /// CreateInternalObject if the DTO was not built from a source.
        /// </summary>
        public Guid MailboxId { get; set; } = Guid.Empty;
        public Guid ConnectorId { get; set; } = Guid.Empty;
        public Guid UserId { get; set; } = Guid.Empty;
        /// <summary>
        /// Nullable, yet it starts with a value, so null is sent only when set explicitly. The
        /// parse uses the invariant culture, so it does not depend on the machine's date order.
        /// </summary>
        public DateTime? ItemEndDate { get; set; } = DateTime.Parse("12/31/9999 11:59:59 PM", CultureInfo.InvariantCulture);
        /// <summary>
        /// Parsed from the earliest representable date with the invariant culture, so the default
        /// equals DateTime.MinValue.
        /// </summary>
        public DateTime? ItemStartDate { get; set; } = DateTime.Parse("1/1/0001 12:00:00 AM", CultureInfo.InvariantCulture);
        /// <summary>
        /// Initialized strings start as empty strings. Uninitialized ones under Parameters, such as
        /// FailureMessage and AccessToken, start as null.
        /// </summary>
        public string Version { get; set; } = "";
        public string Tags { get; set; } = "";
        public string IpAddress { get; set; } = "";
        /// <summary>
        /// Starts at 1 on DTOs built without a source. Any int a caller assigns is copied as is.
        /// </summary>
        public int Priority { get; set; } = 1;
        /// <summary>
        /// Same parse as ItemEndDate, but non-nullable, so this property can never hold null.
        /// </summary>
        public DateTime RepairEndDate { get; set; } = DateTime.Parse("12/31/9999 11:59:59 PM", CultureInfo.InvariantCulture);
        /// <summary>
        /// A fresh DTO is a Migration queue entry until Type is changed.
        /// </summary>
        public MailboxQueueTypes Type { get; set; } = MailboxQueueTypes.Migration;

        #region Parameters

        /// <summary>
        /// Properties from here on have no initializer and start at type defaults: false, zero,
        /// null, DateTime.MinValue or the enum's zero value.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public Guid ServerId { get; set; }
        public bool UseServerAffinity { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime StartRequestedDate { get; set; }
        public DateTime CompleteDate { get; set; }
        public string FailureMessage { get; set; }
        public string FailureStack { get; set; }
        public long MaximumDataTransfer { get; set; }
        public int MaximumItemsPerFolder { get; set; }
        public DateTime RepairStartDate { get; set; }
        public MailboxQueueStatus Status { get; set; }
        public Guid LicensePackId { get; set; }
        public Guid MasterLicensePackId { get; set; }
        public bool ConsumedLicense { get; set; }
        public string Restriction { get; set; }
        public string MigrationServerIp { get; set; }
        public MailboxItemTypes? ItemTypes { get; set; }
        public string ExtendedItemTypes { get; set; }
        public string AccessToken { get; set; }
        public Guid ProductSkuId { get; set; }
        /// <summary>
        /// Nullable, so a fresh DTO holds null rather than a count of zero.
        /// </summary>
        public int? AssignmentCount { get; set; }
        public AccessLevel AccessLevel { get; set; }

        #endregion Parameters

        #endregion Properties
    }
}
