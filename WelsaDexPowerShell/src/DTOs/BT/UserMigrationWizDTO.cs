/*
 * Maps a user account between the ManagementProxy.ManagementService UserMigrationWiz type and a
 * plain object with public get/set properties. The copying constructor reads each property
 * declared here from the source and then calls AfterCreate. CreateInternalObject writes the same
 * properties into a new UserMigrationWiz and returns whatever AfterCreateInternalObject gives
 * back. Initializers only shape DTOs made with the parameterless constructor, since the copying
 * constructor overwrites each initialized property. Login state, limits and dates are carried as
 * plain values with no rule linking one to another in this class.
 */
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;

namespace WelsaDex.PowerShell.DTOs.BT
{
    /// <summary>
    /// Type-safe, simple DTO, no dependencies on internal types of the PowerShell framework.
    /// </summary>
    public class UserMigrationWizDTO : EntityDTO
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
        public UserMigrationWizDTO()
            : base()
        {
        }

        /// <summary>
        /// Constructor, based on an internal object.
        /// </summary>
        /// <param name="userMigrationWiz">The source internal object.</param>
        public UserMigrationWizDTO(UserMigrationWiz userMigrationWiz)
            : base()
        {
            // Called before any property of the source is read. Keep it ahead of the copy lines.
            Errors.AssertNotNull(userMigrationWiz);

            this.Id = userMigrationWiz.Id;
            this.IsDeleted = userMigrationWiz.IsDeleted;

            this.CreateDate = userMigrationWiz.CreateDate;
            this.UpdateDate = userMigrationWiz.UpdateDate;
            this.AccountId = userMigrationWiz.AccountId;
            this.AffiliateUserId = userMigrationWiz.AffiliateUserId;
            this.AffiliateAccountId = userMigrationWiz.AffiliateAccountId;
            this.ExternalId = userMigrationWiz.ExternalId;
            this.DeveloperEnabled = userMigrationWiz.DeveloperEnabled;
            this.EmailAddress = userMigrationWiz.EmailAddress;
            this.FirstName = userMigrationWiz.FirstName;
            // InvalidLoginAttempts, IsLockedOut and LastLockoutDate are copied independently.
            // Nothing here derives the lockout flag from the attempt count, so a caller editing
            // one must set the others.
            this.InvalidLoginAttempts = userMigrationWiz.InvalidLoginAttempts;
            this.IsLockedOut = userMigrationWiz.IsLockedOut;
            this.IsDisabled = userMigrationWiz.IsDisabled;
            this.LastLockoutDate = userMigrationWiz.LastLockoutDate;
            this.LastLoginDate = userMigrationWiz.LastLoginDate;
            this.LastLoginIpAddress = userMigrationWiz.LastLoginIpAddress;
            this.LastName = userMigrationWiz.LastName;
            this.Phone1 = userMigrationWiz.Phone1;
            this.TimeZone = userMigrationWiz.TimeZone;
            this.MustChangePassword = userMigrationWiz.MustChangePassword;
            this.Notification = userMigrationWiz.Notification;
            this.Notes = userMigrationWiz.Notes;
            this.PasswordLastChangedDate = userMigrationWiz.PasswordLastChangedDate;
            this.Roles = userMigrationWiz.Roles;
            this.Options = userMigrationWiz.Options;
            this.UserTracking = userMigrationWiz.UserTracking;
            // The three limits and LimitsExceeded are copied as stored. LimitsExceeded is not
            // recomputed from the limits, so it can disagree with them after a caller edits a
            // limit.
            this.MailboxLimit = userMigrationWiz.MailboxLimit;
            this.MailboxConnectorLimit = userMigrationWiz.MailboxConnectorLimit;
            this.LimitsExceeded = userMigrationWiz.LimitsExceeded;
            this.PortalLimit = userMigrationWiz.PortalLimit;
            this.PortalId = userMigrationWiz.PortalId;
            this.PortalUrl = userMigrationWiz.PortalUrl;
            // The first and last milestone dates travel as plain DateTime values. On a DTO built
            // without a source, each is DateTime.MinValue.
            this.FirstSupportDate = userMigrationWiz.FirstSupportDate;
            this.FirstConfigurationDate = userMigrationWiz.FirstConfigurationDate;
            this.FirstTrialDate = userMigrationWiz.FirstTrialDate;
            this.FirstMigrationDate = userMigrationWiz.FirstMigrationDate;
            this.FirstPurchaseDate = userMigrationWiz.FirstPurchaseDate;
            this.LastPurchaseDate = userMigrationWiz.LastPurchaseDate;
            this.PartnerApplicationDate = userMigrationWiz.PartnerApplicationDate;
            this.Version = userMigrationWiz.Version;
            this.Tags = userMigrationWiz.Tags;
            this.ZoneRequirement = userMigrationWiz.ZoneRequirement;
            this.LastSourceSystem = userMigrationWiz.LastSourceSystem;
            this.LastDestinationSystem = userMigrationWiz.LastDestinationSystem;
            this.PartnerId = userMigrationWiz.PartnerId;
            this.ServiceSystemUserId = userMigrationWiz.ServiceSystemUserId;
            this.AdvancedOptions = userMigrationWiz.AdvancedOptions;
            this.ExchangeRateId = userMigrationWiz.ExchangeRateId;
            this.AccessLevel = userMigrationWiz.AccessLevel;
            // Kept after the last assignment so AfterCreate sees every copied value.
            this.AfterCreate(userMigrationWiz);
        }

        /// <summary>
        /// Create the internal object.
        /// </summary>
        /// <returns>The internal object.</returns>
        public override object CreateInternalObject()
        {
            // A new UserMigrationWiz is filled from this DTO. Each property listed below replaces
            // what the new object started with.
            var userMigrationWiz = new UserMigrationWiz();

            userMigrationWiz.Id = this.Id;
            userMigrationWiz.IsDeleted = this.IsDeleted;

            userMigrationWiz.CreateDate = this.CreateDate;
            userMigrationWiz.UpdateDate = this.UpdateDate;
            userMigrationWiz.AccountId = this.AccountId;
            userMigrationWiz.AffiliateUserId = this.AffiliateUserId;
            userMigrationWiz.AffiliateAccountId = this.AffiliateAccountId;
            userMigrationWiz.ExternalId = this.ExternalId;
            userMigrationWiz.DeveloperEnabled = this.DeveloperEnabled;
            userMigrationWiz.EmailAddress = this.EmailAddress;
            userMigrationWiz.FirstName = this.FirstName;
            userMigrationWiz.InvalidLoginAttempts = this.InvalidLoginAttempts;
            userMigrationWiz.IsLockedOut = this.IsLockedOut;
            userMigrationWiz.IsDisabled = this.IsDisabled;
            userMigrationWiz.LastLockoutDate = this.LastLockoutDate;
            userMigrationWiz.LastLoginDate = this.LastLoginDate;
            userMigrationWiz.LastLoginIpAddress = this.LastLoginIpAddress;
            userMigrationWiz.LastName = this.LastName;
            userMigrationWiz.Phone1 = this.Phone1;
            userMigrationWiz.TimeZone = this.TimeZone;
            userMigrationWiz.MustChangePassword = this.MustChangePassword;
            userMigrationWiz.Notification = this.Notification;
            userMigrationWiz.Notes = this.Notes;
            userMigrationWiz.PasswordLastChangedDate = this.PasswordLastChangedDate;
            userMigrationWiz.Roles = this.Roles;
            userMigrationWiz.Options = this.Options;
            userMigrationWiz.UserTracking = this.UserTracking;
            userMigrationWiz.MailboxLimit = this.MailboxLimit;
            userMigrationWiz.MailboxConnectorLimit = this.MailboxConnectorLimit;
            // Written back as held on the DTO, with no check against MailboxLimit,
            // MailboxConnectorLimit or PortalLimit.
            userMigrationWiz.LimitsExceeded = this.LimitsExceeded;
            userMigrationWiz.PortalLimit = this.PortalLimit;
            userMigrationWiz.PortalId = this.PortalId;
            userMigrationWiz.PortalUrl = this.PortalUrl;
            userMigrationWiz.FirstSupportDate = this.FirstSupportDate;
            userMigrationWiz.FirstConfigurationDate = this.FirstConfigurationDate;
            userMigrationWiz.FirstTrialDate = this.FirstTrialDate;
            userMigrationWiz.FirstMigrationDate = this.FirstMigrationDate;
            userMigrationWiz.FirstPurchaseDate = this.FirstPurchaseDate;
            userMigrationWiz.LastPurchaseDate = this.LastPurchaseDate;
            userMigrationWiz.PartnerApplicationDate = this.PartnerApplicationDate;
            userMigrationWiz.Version = this.Version;
            userMigrationWiz.Tags = this.Tags;
            userMigrationWiz.ZoneRequirement = this.ZoneRequirement;
            userMigrationWiz.LastSourceSystem = this.LastSourceSystem;
            userMigrationWiz.LastDestinationSystem = this.LastDestinationSystem;
            userMigrationWiz.PartnerId = this.PartnerId;
            userMigrationWiz.ServiceSystemUserId = this.ServiceSystemUserId;
            userMigrationWiz.AdvancedOptions = this.AdvancedOptions;
            userMigrationWiz.ExchangeRateId = this.ExchangeRateId;
            userMigrationWiz.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object, not the local directly, so callers cast it.
            return this.AfterCreateInternalObject(userMigrationWiz);
        }

        #endregion Constructors and public methods

        #region Properties

        /// <summary>
        /// Initialized strings start as empty strings. Notification and AdvancedOptions under
        /// Parameters have no initializer and start as null.
        /// </summary>
        public string EmailAddress { get; set; } = "";
        public string FirstName { get; set; } = "";
        public string LastLoginIpAddress { get; set; } = "";
        public string LastName { get; set; } = "";
        public string Phone1 { get; set; } = "";
        public string Notes { get; set; } = "";
        /// <summary>
        /// A fresh DTO has the User role until Roles is set. The copying constructor takes the
        /// source's roles instead.
        /// </summary>
        public UserRoles Roles { get; set; } = UserRoles.User;
        /// <summary>
        /// On a DTO built without a source the limits start at 10000 mailboxes, 200 connectors and
        /// 1 portal. No range check is applied to values set later.
        /// </summary>
        public int MailboxLimit { get; set; } = 10000;
        public int MailboxConnectorLimit { get; set; } = 200;
        public int PortalLimit { get; set; } = 1;
        public string PortalUrl { get; set; } = "";
        public string Version { get; set; } = "";
        public string Tags { get; set; } = "";
        public string LastSourceSystem { get; set; } = "";
        public string LastDestinationSystem { get; set; } = "";

        #region Parameters

        /// <summary>
        /// Properties from here on have no initializer and start at type defaults: false, zero,
        /// Guid.Empty, null, DateTime.MinValue or the enum's zero value.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public Guid AccountId { get; set; }
        public Guid AffiliateUserId { get; set; }
        public Guid AffiliateAccountId { get; set; }
        public Guid ExternalId { get; set; }
        public bool DeveloperEnabled { get; set; }
        public int InvalidLoginAttempts { get; set; }
        public bool IsLockedOut { get; set; }
        public bool IsDisabled { get; set; }
        public DateTime LastLockoutDate { get; set; }
        public DateTime LastLoginDate { get; set; }
        /// <summary>
        /// A double, so a fresh DTO holds 0.0. Any value the source or a caller provides is copied
        /// without a range check.
        /// </summary>
        public double TimeZone { get; set; }
        public bool MustChangePassword { get; set; }
        public string Notification { get; set; }
        public DateTime PasswordLastChangedDate { get; set; }
        public UserOptions Options { get; set; }
        public UserTracking UserTracking { get; set; }
        public bool LimitsExceeded { get; set; }
        public Guid PortalId { get; set; }
        public DateTime FirstSupportDate { get; set; }
        public DateTime FirstConfigurationDate { get; set; }
        public DateTime FirstTrialDate { get; set; }
        public DateTime FirstMigrationDate { get; set; }
        public DateTime FirstPurchaseDate { get; set; }
        public DateTime LastPurchaseDate { get; set; }
        public DateTime PartnerApplicationDate { get; set; }
        public ZoneRequirements ZoneRequirement { get; set; }
        public Guid PartnerId { get; set; }
        public Guid ServiceSystemUserId { get; set; }
        public string AdvancedOptions { get; set; }
        public Guid ExchangeRateId { get; set; }
        public AccessLevel AccessLevel { get; set; }

        #endregion Parameters

        #endregion Properties
    }
}
