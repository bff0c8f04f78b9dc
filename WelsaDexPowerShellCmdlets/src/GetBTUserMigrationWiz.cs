/*
 * Defines a PowerShell Get cmdlet that looks up UserMigrationWiz entities by building one retrieve
 * request from the parameters the caller actually supplied. InternalProcess goes through the bound
 * parameter names in a fixed order. Each filter parameter becomes Filter objects through
 * RetrieveFiltersForParameter, and each SortBy_ switch becomes an Order. More than one Order is
 * rejected with an exception. Filters, the single order, paging values and the base cmdlet's
 * Ticket go into a RetrieveRequest, and join entries are turned into inner joins, with alias names
 * resolved through entityAliasToEntityNameDictionary. The finished request goes to
 * RetrieveEntities, together with a converter that wraps each entity in a UserMigrationWizDTO.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using ObteNix;
    using WelsaDex.PowerShell.DTOs.BT;
    using ManagementProxy.ManagementService;

    /// <summary>
    /// Represents a MigrationWiz user.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_UserMigrationWiz")]
    [Description("Represents a MigrationWiz user.")]
    public class GetBTUserMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// ID.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_Id", "FilterBy_Guid_Id_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_IsDeleted"})]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;
        /// <summary>
        /// Create date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_CreateDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_UpdateDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_AccountId", "FilterBy_Guid_AccountId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Account ID.", DontShow = false)]
        public object[] AccountId;

        /// <summary>
        /// Affiliate user ID.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_AffiliateUserId", "FilterBy_Guid_AffiliateUserId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Affiliate user ID.", DontShow = false)]
        public object[] AffiliateUserId;

        /// <summary>
        /// Affiliate account ID.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_AffiliateAccountId", "FilterBy_Guid_AffiliateAccountId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Affiliate account ID.", DontShow = false)]
        public object[] AffiliateAccountId;

        /// <summary>
        /// External ID (this is used to link to other accounts).
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_ExternalId", "FilterBy_Guid_ExternalId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "External ID (this is used to link to other accounts).", DontShow = false)]
        public object[] ExternalId;

        /// <summary>
        /// Developer enabled.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_DeveloperEnabled"})]
        [Parameter(Mandatory = false, HelpMessage = "Developer enabled.", DontShow = false)]
        public string DeveloperEnabled;

        /// <summary>
        /// Email address.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_EmailAddress", "FilterBy_String_EmailAddress_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Email address.", DontShow = false)]
        public object[] EmailAddress;

        /// <summary>
        /// Sort by EmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailAddress.", DontShow = false)]
        public SwitchParameter SortBy_EmailAddress_Ascending;

        /// <summary>
        /// Sort by EmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailAddress.", DontShow = false)]
        public SwitchParameter SortBy_EmailAddress_Descending;

        /// <summary>
        /// First name.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_FirstName", "FilterBy_String_FirstName_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "First name.", DontShow = false)]
        public object[] FirstName;

        /// <summary>
        /// Sort by FirstName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstName.", DontShow = false)]
        public SwitchParameter SortBy_FirstName_Ascending;

        /// <summary>
        /// Sort by FirstName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstName.", DontShow = false)]
        public SwitchParameter SortBy_FirstName_Descending;

        /// <summary>
        /// Invalid login attempts.
        /// </summary>
        [Alias(new string[]{"FilterBy_Int32_InvalidLoginAttempts", "FilterBy_Int32_InvalidLoginAttempts_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Invalid login attempts.", DontShow = false)]
        public object[] InvalidLoginAttempts;

        /// <summary>
        /// Sort by InvalidLoginAttempts.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by InvalidLoginAttempts.", DontShow = false)]
        public SwitchParameter SortBy_InvalidLoginAttempts_Ascending;

        /// <summary>
        /// Sort by InvalidLoginAttempts.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by InvalidLoginAttempts.", DontShow = false)]
        public SwitchParameter SortBy_InvalidLoginAttempts_Descending;

        /// <summary>
        /// Locked out.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_IsLockedOut"})]
        [Parameter(Mandatory = false, HelpMessage = "Locked out.", DontShow = false)]
        public string IsLockedOut;

        /// <summary>
        /// Disabled.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_IsDisabled"})]
        [Parameter(Mandatory = false, HelpMessage = "Disabled.", DontShow = false)]
        public string IsDisabled;

        /// <summary>
        /// Last lockout date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_LastLockoutDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Last lockout date.", DontShow = false)]
        public string[] LastLockoutDate;

        /// <summary>
        /// Sort by LastLockoutDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLockoutDate.", DontShow = false)]
        public SwitchParameter SortBy_LastLockoutDate_Ascending;

        /// <summary>
        /// Sort by LastLockoutDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLockoutDate.", DontShow = false)]
        public SwitchParameter SortBy_LastLockoutDate_Descending;
        /// <summary>
        /// Last login date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_LastLoginDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Last login date.", DontShow = false)]
        public string[] LastLoginDate;

        /// <summary>
        /// Sort by LastLoginDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLoginDate.", DontShow = false)]
        public SwitchParameter SortBy_LastLoginDate_Ascending;

        /// <summary>
        /// Sort by LastLoginDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLoginDate.", DontShow = false)]
        public SwitchParameter SortBy_LastLoginDate_Descending;

        /// <summary>
        /// Last login IP address.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_LastLoginIpAddress", "FilterBy_String_LastLoginIpAddress_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Last login IP address.", DontShow = false)]
        public object[] LastLoginIpAddress;

        /// <summary>
        /// Sort by LastLoginIpAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLoginIpAddress.", DontShow = false)]
        public SwitchParameter SortBy_LastLoginIpAddress_Ascending;

        /// <summary>
        /// Sort by LastLoginIpAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLoginIpAddress.", DontShow = false)]
        public SwitchParameter SortBy_LastLoginIpAddress_Descending;

        /// <summary>
        /// Last name.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_LastName", "FilterBy_String_LastName_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Last name.", DontShow = false)]
        public object[] LastName;

        /// <summary>
        /// Sort by LastName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastName.", DontShow = false)]
        public SwitchParameter SortBy_LastName_Ascending;

        /// <summary>
        /// Sort by LastName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastName.", DontShow = false)]
        public SwitchParameter SortBy_LastName_Descending;

        /// <summary>
        /// Phone 1.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_Phone1", "FilterBy_String_Phone1_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Phone 1.", DontShow = false)]
        public object[] Phone1;

        /// <summary>
        /// Sort by Phone1.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Phone1.", DontShow = false)]
        public SwitchParameter SortBy_Phone1_Ascending;

        /// <summary>
        /// Sort by Phone1.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Phone1.", DontShow = false)]
        public SwitchParameter SortBy_Phone1_Descending;

        /// <summary>
        /// Time zone. An offset from UTC in hours.
        /// </summary>
        [Alias(new string[]{"FilterBy_Double_TimeZone", "FilterBy_Double_TimeZone_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Time zone. An offset from UTC in hours.", DontShow = false)]
        public object[] TimeZone;

        /// <summary>
        /// Sort by TimeZone.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TimeZone.", DontShow = false)]
        public SwitchParameter SortBy_TimeZone_Ascending;

        /// <summary>
        /// Sort by TimeZone.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TimeZone.", DontShow = false)]
        public SwitchParameter SortBy_TimeZone_Descending;

        /// <summary>
        /// Must change password.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_MustChangePassword"})]
        [Parameter(Mandatory = false, HelpMessage = "Must change password.", DontShow = false)]
        public string MustChangePassword;

        /// <summary>
        /// Notification.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_Notification", "FilterBy_String_Notification_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Notification.", DontShow = false)]
        public object[] Notification;

        /// <summary>
        /// Sort by Notification.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notification.", DontShow = false)]
        public SwitchParameter SortBy_Notification_Ascending;

        /// <summary>
        /// Sort by Notification.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notification.", DontShow = false)]
        public SwitchParameter SortBy_Notification_Descending;

        /// <summary>
        /// Notes.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_Notes", "FilterBy_String_Notes_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Notes.", DontShow = false)]
        public object[] Notes;

        /// <summary>
        /// Sort by Notes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notes.", DontShow = false)]
        public SwitchParameter SortBy_Notes_Ascending;

        /// <summary>
        /// Sort by Notes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notes.", DontShow = false)]
        public SwitchParameter SortBy_Notes_Descending;

        /// <summary>
        /// Password last changed date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_PasswordLastChangedDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Password last changed date.", DontShow = false)]
        public string[] PasswordLastChangedDate;

        /// <summary>
        /// Sort by PasswordLastChangedDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PasswordLastChangedDate.", DontShow = false)]
        public SwitchParameter SortBy_PasswordLastChangedDate_Ascending;

        /// <summary>
        /// Sort by PasswordLastChangedDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PasswordLastChangedDate.", DontShow = false)]
        public SwitchParameter SortBy_PasswordLastChangedDate_Descending;

        /// <summary>
        /// Mailbox limit.
        /// </summary>
        [Alias(new string[]{"FilterBy_Int32_MailboxLimit", "FilterBy_Int32_MailboxLimit_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox limit.", DontShow = false)]
        public object[] MailboxLimit;

        /// <summary>
        /// Sort by MailboxLimit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxLimit.", DontShow = false)]
        public SwitchParameter SortBy_MailboxLimit_Ascending;

        /// <summary>
        /// Sort by MailboxLimit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxLimit.", DontShow = false)]
        public SwitchParameter SortBy_MailboxLimit_Descending;

        /// <summary>
        /// Mailbox connector limit.
        /// </summary>
        [Alias(new string[]{"FilterBy_Int32_MailboxConnectorLimit", "FilterBy_Int32_MailboxConnectorLimit_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox connector limit.", DontShow = false)]
        public object[] MailboxConnectorLimit;

        /// <summary>
        /// Sort by MailboxConnectorLimit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxConnectorLimit.", DontShow = false)]
        public SwitchParameter SortBy_MailboxConnectorLimit_Ascending;

        /// <summary>
        /// Sort by MailboxConnectorLimit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxConnectorLimit.", DontShow = false)]
        public SwitchParameter SortBy_MailboxConnectorLimit_Descending;

        /// <summary>
        /// Limits exceeded.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_LimitsExceeded"})]
        [Parameter(Mandatory = false, HelpMessage = "Limits exceeded.", DontShow = false)]
        public string LimitsExceeded;

        /// <summary>
        /// Portal limit.
        /// </summary>
        [Alias(new string[]{"FilterBy_Int32_PortalLimit", "FilterBy_Int32_PortalLimit_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Portal limit.", DontShow = false)]
        public object[] PortalLimit;

        /// <summary>
        /// Sort by PortalLimit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PortalLimit.", DontShow = false)]
        public SwitchParameter SortBy_PortalLimit_Ascending;

        /// <summary>
        /// Sort by PortalLimit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PortalLimit.", DontShow = false)]
        public SwitchParameter SortBy_PortalLimit_Descending;

        /// <summary>
        /// Portal ID.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_PortalId", "FilterBy_Guid_PortalId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Portal ID.", DontShow = false)]
        public object[] PortalId;

        /// <summary>
        /// Portal URL.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_PortalUrl", "FilterBy_String_PortalUrl_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Portal URL.", DontShow = false)]
        public object[] PortalUrl;

        /// <summary>
        /// Sort by PortalUrl.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PortalUrl.", DontShow = false)]
        public SwitchParameter SortBy_PortalUrl_Ascending;

        /// <summary>
        /// Sort by PortalUrl.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PortalUrl.", DontShow = false)]
        public SwitchParameter SortBy_PortalUrl_Descending;
        /// <summary>
        /// First support date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_FirstSupportDate"})]
        [Parameter(Mandatory = false, HelpMessage = "First support date.", DontShow = false)]
        public string[] FirstSupportDate;

        /// <summary>
        /// Sort by FirstSupportDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstSupportDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstSupportDate_Ascending;

        /// <summary>
        /// Sort by FirstSupportDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstSupportDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstSupportDate_Descending;
        /// <summary>
        /// First configuration date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_FirstConfigurationDate"})]
        [Parameter(Mandatory = false, HelpMessage = "First configuration date.", DontShow = false)]
        public string[] FirstConfigurationDate;

        /// <summary>
        /// Sort by FirstConfigurationDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstConfigurationDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstConfigurationDate_Ascending;

        /// <summary>
        /// Sort by FirstConfigurationDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstConfigurationDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstConfigurationDate_Descending;
        /// <summary>
        /// First trial date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_FirstTrialDate"})]
        [Parameter(Mandatory = false, HelpMessage = "First trial date.", DontShow = false)]
        public string[] FirstTrialDate;

        /// <summary>
        /// Sort by FirstTrialDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstTrialDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstTrialDate_Ascending;

        /// <summary>
        /// Sort by FirstTrialDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstTrialDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstTrialDate_Descending;
        /// <summary>
        /// First migration date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_FirstMigrationDate"})]
        [Parameter(Mandatory = false, HelpMessage = "First migration date.", DontShow = false)]
        public string[] FirstMigrationDate;

        /// <summary>
        /// Sort by FirstMigrationDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstMigrationDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstMigrationDate_Ascending;

        /// <summary>
        /// Sort by FirstMigrationDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstMigrationDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstMigrationDate_Descending;
        /// <summary>
        /// First purchase date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_FirstPurchaseDate"})]
        [Parameter(Mandatory = false, HelpMessage = "First purchase date.", DontShow = false)]
        public string[] FirstPurchaseDate;

        /// <summary>
        /// Sort by FirstPurchaseDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstPurchaseDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstPurchaseDate_Ascending;

        /// <summary>
        /// Sort by FirstPurchaseDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstPurchaseDate.", DontShow = false)]
        public SwitchParameter SortBy_FirstPurchaseDate_Descending;
        /// <summary>
        /// Last purchase date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_LastPurchaseDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Last purchase date.", DontShow = false)]
        public string[] LastPurchaseDate;

        /// <summary>
        /// Sort by LastPurchaseDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastPurchaseDate.", DontShow = false)]
        public SwitchParameter SortBy_LastPurchaseDate_Ascending;

        /// <summary>
        /// Sort by LastPurchaseDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastPurchaseDate.", DontShow = false)]
        public SwitchParameter SortBy_LastPurchaseDate_Descending;
        /// <summary>
        /// Partner application date.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_PartnerApplicationDate"})]
        [Parameter(Mandatory = false, HelpMessage = "Partner application date.", DontShow = false)]
        public string[] PartnerApplicationDate;

        /// <summary>
        /// Sort by PartnerApplicationDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PartnerApplicationDate.", DontShow = false)]
        public SwitchParameter SortBy_PartnerApplicationDate_Ascending;

        /// <summary>
        /// Sort by PartnerApplicationDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PartnerApplicationDate.", DontShow = false)]
        public SwitchParameter SortBy_PartnerApplicationDate_Descending;

        /// <summary>
        /// Version.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_Version", "FilterBy_String_Version_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        /// <summary>
        /// Sort by Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Sort by Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Tags.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_Tags", "FilterBy_String_Tags_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public object[] Tags;

        /// <summary>
        /// Sort by Tags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Ascending;

        /// <summary>
        /// Sort by Tags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Descending;
        /// <summary>
        /// Filter by ZoneRequirement.
        /// </summary>
        [Alias(new string[]{"FilterBy_ZoneRequirement"})]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ZoneRequirement.", DontShow = false)]
        public string[] ZoneRequirement;

        /// <summary>
        /// Last source system.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_LastSourceSystem", "FilterBy_String_LastSourceSystem_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Last source system.", DontShow = false)]
        public object[] LastSourceSystem;

        /// <summary>
        /// Sort by LastSourceSystem.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastSourceSystem.", DontShow = false)]
        public SwitchParameter SortBy_LastSourceSystem_Ascending;

        /// <summary>
        /// Sort by LastSourceSystem.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastSourceSystem.", DontShow = false)]
        public SwitchParameter SortBy_LastSourceSystem_Descending;

        /// <summary>
        /// Last destination system.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_LastDestinationSystem", "FilterBy_String_LastDestinationSystem_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Last destination system.", DontShow = false)]
        public object[] LastDestinationSystem;

        /// <summary>
        /// Sort by LastDestinationSystem.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastDestinationSystem.", DontShow = false)]
        public SwitchParameter SortBy_LastDestinationSystem_Ascending;

        /// <summary>
        /// Sort by LastDestinationSystem.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastDestinationSystem.", DontShow = false)]
        public SwitchParameter SortBy_LastDestinationSystem_Descending;

        /// <summary>
        /// Partner ID. Overrides account ID for pricing.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_PartnerId", "FilterBy_Guid_PartnerId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Partner ID. Overrides account ID for pricing.", DontShow = false)]
        public object[] PartnerId;

        /// <summary>
        /// Service system user ID. Links to a SendBus MigrationWiz user (which is then linked to a WelsaDex user).
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_ServiceSystemUserId", "FilterBy_Guid_ServiceSystemUserId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Service system user ID. Links to a SendBus MigrationWiz user (which is then linked to a WelsaDex user).", DontShow = false)]
        public object[] ServiceSystemUserId;

        /// <summary>
        /// Advanced options.
        /// </summary>
        [Alias(new string[]{"FilterBy_String_AdvancedOptions", "FilterBy_String_AdvancedOptions_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Advanced options.", DontShow = false)]
        public object[] AdvancedOptions;

        /// <summary>
        /// Sort by AdvancedOptions.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.", DontShow = false)]
        public SwitchParameter SortBy_AdvancedOptions_Ascending;

        /// <summary>
        /// Sort by AdvancedOptions.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.", DontShow = false)]
        public SwitchParameter SortBy_AdvancedOptions_Descending;

        /// <summary>
        /// Exchange Rate ID.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_ExchangeRateId", "FilterBy_Guid_ExchangeRateId_IN"})]
        [Parameter(Mandatory = false, HelpMessage = "Exchange Rate ID.", DontShow = false)]
        public object[] ExchangeRateId;

        /// <summary>
        /// Builds the whole query from bound parameters in this order: collect filters and orders,
        /// check the order count, create the request, add joins and orders, set the distinct flag,
        /// then retrieve. Nothing is sent until the final RetrieveEntities call. An exception from
        /// the sort check, or from a RetrieveFiltersForParameter call, therefore ends the cmdlet
        /// before any retrieval happens.
        /// </summary>
        protected override void InternalProcess()
        {
            // Receives the Filter objects from every bound filter parameter. They are appended in
            // the order of the if blocks below, and the finished list becomes the one Condition of
            // the request.
            List<Filter> filters = new List<Filter>();
            // Holds zero or one Order by the time the request is built, because the count check
            // further down throws as soon as a second SortBy_ switch has added another entry.
            List<Order> orders = new List<Order>();
            // Filled only by the loop over entityToJoinFiltersDictionary. Its array form becomes
            // request.Joins and also decides whether ApplyDistinct is set.
            List<Join> joins = new List<Join>();
            // Each key pairs an entity name with the name or alias of the entity to join, and each
            // value is the list of filters for that join's condition. The join loop reads it only
            // after the request object has been created.
            Dictionary<Tuple<string, string>, List<Filter>> entityToJoinFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // BoundParameters contains only parameters the caller passed, so an omitted parameter
            // adds no filter. Either alias, FilterBy_Guid_Id or FilterBy_Guid_Id_IN, is recorded
            // under the real parameter name Id, so both reach this block.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values coming from the pipeline or from PowerShell variables can be wrapped in
                // PSObject. Each wrapper is replaced by its BaseObject, and any other value passes
                // through unchanged. Example: a PSObject holding a Guid becomes that Guid, while a
                // plain string stays the same string. The field is overwritten with the unwrapped
                // array before the next line reads it.
                this.Id = this.Id.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ByValue kind with type name Guid. The parameter name and the entity property
                // name are both Id. The whole array is handed over, so one call can carry a single
                // ID or several.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "Id", "Guid", "Id", this.Id));
            }
            // Flag parameters such as IsDeleted are single strings rather than arrays, so they
            // skip the PSObject unwrapping step used for object[] parameters.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // Flag kind with type name Boolean. The string is passed exactly as typed, for
                // example "true", and this code does no conversion of its own.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Flag, "IsDeleted", "Boolean", "IsDeleted", this.IsDeleted));
            }
            // Date parameters bind as string[], so PowerShell has already turned every element
            // into a string and no unwrapping step is needed.
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // Interval kind with type name DateTime. The raw date strings for CreateDate are
                // forwarded unchanged, and RetrieveFiltersForParameter decides how they form the
                // interval filters.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            // Only presence in BoundParameters is tested, not the switch value. Passing
            // -SortBy_CreateDate_Ascending:$false therefore still adds an ascending Order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // Uses the same property name, CreateDate, that the CreateDate filter above
                // targets.
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }
            // If both CreateDate switches are passed, two Orders are added and the count check
            // below throws.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                // IsAscending false puts the latest CreateDate values first.
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }
            // UpdateDate follows the same string[] path as CreateDate and goes straight to the
            // helper.
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                // The same Interval call as for CreateDate with only the names changed. When both
                // parameters are given, the filters from both sit side by side in the same list.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            // Combining this switch with any other SortBy_ switch, on UpdateDate or any other
            // property, leaves two Orders and fails before the request exists.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                // Ascending on UpdateDate lists the least recently updated users first.
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                // Descending counterpart of the ascending UpdateDate order, with the same
                // one-order limit.
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }
            // Same two-step unwrap-then-filter sequence as Id. The unwrap has to come first,
            // because the filter call reads the field that the unwrap replaces.
            if (this.MyInvocation.BoundParameters.ContainsKey("AccountId"))
            {
                // Replaces AccountId in place so that the filter call receives raw Guid or string
                // values instead of PSObject wrappers.
                this.AccountId = this.AccountId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on the AccountId property. Both the FilterBy_Guid_AccountId
                // and FilterBy_Guid_AccountId_IN aliases arrive here.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "AccountId", "Guid", "AccountId", this.AccountId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
            {
                // Unwraps AffiliateUserId in place, element by element. Null elements fail the
                // PSObject test and pass through as null.
                this.AffiliateUserId = this.AffiliateUserId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on AffiliateUserId. The value array keeps the length and
                // order the caller gave.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "AffiliateUserId", "Guid", "AffiliateUserId", this.AffiliateUserId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
            {
                // Same unwrapping applied to AffiliateAccountId before it is read.
                this.AffiliateAccountId = this.AffiliateAccountId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on AffiliateAccountId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "AffiliateAccountId", "Guid", "AffiliateAccountId", this.AffiliateAccountId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExternalId"))
            {
                // Unwraps ExternalId values. Even GUIDs taken from another object's property via
                // the pipeline become plain values here.
                this.ExternalId = this.ExternalId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on ExternalId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "ExternalId", "Guid", "ExternalId", this.ExternalId));
            }
            // DeveloperEnabled is another single-string Flag parameter and is handled like
            // IsDeleted.
            if (this.MyInvocation.BoundParameters.ContainsKey("DeveloperEnabled"))
            {
                // Flag kind, Boolean type, on the DeveloperEnabled property, with the string
                // passed as typed.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Flag, "DeveloperEnabled", "Boolean", "DeveloperEnabled", this.DeveloperEnabled));
            }
            // EmailAddress is a String-typed ByValue filter, and its _IN alias accepts a list of
            // addresses in the same object[] field.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailAddress"))
            {
                // Unwraps each address. A PSObject holding a string yields that string.
                this.EmailAddress = this.EmailAddress.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "EmailAddress", "String", "EmailAddress", this.EmailAddress));
            }
            // Sorting by EmailAddress is independent of filtering by it, and either can be used
            // without the other.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailAddress_Ascending"))
            {
                // Ascending order on EmailAddress, subject to the single-order rule checked after
                // all blocks.
                orders.Add(new Order { PropertyName = "EmailAddress", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailAddress_Descending"))
            {
                // Descending order on EmailAddress. If the ascending switch is also present, the
                // list ends up with two entries and the request is refused.
                orders.Add(new Order { PropertyName = "EmailAddress", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstName"))
            {
                // Unwraps FirstName values before filtering.
                this.FirstName = this.FirstName.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on FirstName.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "FirstName", "String", "FirstName", this.FirstName));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstName_Ascending"))
            {
                // Ascending order on FirstName.
                orders.Add(new Order { PropertyName = "FirstName", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstName_Descending"))
            {
                // Descending order on FirstName.
                orders.Add(new Order { PropertyName = "FirstName", IsAscending = false });
            }
            // InvalidLoginAttempts is typed Int32 for the helper, yet binds as object[], so the
            // caller's values are not converted to int by PowerShell here.
            if (this.MyInvocation.BoundParameters.ContainsKey("InvalidLoginAttempts"))
            {
                // Unwraps the attempt counts. For example, a PSObject around the int 3 becomes 3.
                this.InvalidLoginAttempts = this.InvalidLoginAttempts.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ByValue kind with type name Int32 on InvalidLoginAttempts. Example:
                // -InvalidLoginAttempts 0,3 passes both counts in one array.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "InvalidLoginAttempts", "Int32", "InvalidLoginAttempts", this.InvalidLoginAttempts));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_InvalidLoginAttempts_Ascending"))
            {
                // Ascending order on InvalidLoginAttempts puts the lowest counts first.
                orders.Add(new Order { PropertyName = "InvalidLoginAttempts", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_InvalidLoginAttempts_Descending"))
            {
                // Descending order on InvalidLoginAttempts puts the highest counts first.
                orders.Add(new Order { PropertyName = "InvalidLoginAttempts", IsAscending = false });
            }
            // IsLockedOut is a single-string Flag parameter.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsLockedOut"))
            {
                // Boolean Flag filter on IsLockedOut.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Flag, "IsLockedOut", "Boolean", "IsLockedOut", this.IsLockedOut));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDisabled"))
            {
                // Boolean Flag filter on IsDisabled, built the same way as IsLockedOut.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Flag, "IsDisabled", "Boolean", "IsDisabled", this.IsDisabled));
            }
            // LastLockoutDate binds as string[] and needs no unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("LastLockoutDate"))
            {
                // DateTime Interval filter on LastLockoutDate, with the strings forwarded
                // unchanged.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "LastLockoutDate", "DateTime", "LastLockoutDate", this.LastLockoutDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastLockoutDate_Ascending"))
            {
                // Ascending order on LastLockoutDate.
                orders.Add(new Order { PropertyName = "LastLockoutDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastLockoutDate_Descending"))
            {
                // Descending order on LastLockoutDate.
                orders.Add(new Order { PropertyName = "LastLockoutDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastLoginDate"))
            {
                // DateTime Interval filter on LastLoginDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "LastLoginDate", "DateTime", "LastLoginDate", this.LastLoginDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastLoginDate_Ascending"))
            {
                // Ascending order on LastLoginDate.
                orders.Add(new Order { PropertyName = "LastLoginDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastLoginDate_Descending"))
            {
                // Descending order on LastLoginDate lists the most recent logins first.
                orders.Add(new Order { PropertyName = "LastLoginDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastLoginIpAddress"))
            {
                // Unwraps the IP address values. They are treated as strings, not as parsed
                // address objects.
                this.LastLoginIpAddress = this.LastLoginIpAddress.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on LastLoginIpAddress, so addresses are matched as text.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "LastLoginIpAddress", "String", "LastLoginIpAddress", this.LastLoginIpAddress));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastLoginIpAddress_Ascending"))
            {
                // Ascending order on LastLoginIpAddress. Because the type is String, ordering
                // follows text rather than numeric address order.
                orders.Add(new Order { PropertyName = "LastLoginIpAddress", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastLoginIpAddress_Descending"))
            {
                // Descending order on LastLoginIpAddress.
                orders.Add(new Order { PropertyName = "LastLoginIpAddress", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastName"))
            {
                // Unwraps LastName values before filtering.
                this.LastName = this.LastName.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on LastName.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "LastName", "String", "LastName", this.LastName));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastName_Ascending"))
            {
                // Ascending order on LastName.
                orders.Add(new Order { PropertyName = "LastName", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastName_Descending"))
            {
                // Descending order on LastName.
                orders.Add(new Order { PropertyName = "LastName", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Phone1"))
            {
                this.Phone1 = this.Phone1.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on Phone1, so phone numbers are compared as text.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "Phone1", "String", "Phone1", this.Phone1));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Phone1_Ascending"))
            {
                // Ascending order on Phone1.
                orders.Add(new Order { PropertyName = "Phone1", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Phone1_Descending"))
            {
                // Descending order on Phone1.
                orders.Add(new Order { PropertyName = "Phone1", IsAscending = false });
            }
            // TimeZone is the one Double-typed ByValue filter here. Values are hour offsets such
            // as -5 or 5.5.
            if (this.MyInvocation.BoundParameters.ContainsKey("TimeZone"))
            {
                // Unwraps TimeZone values. Integers and fractional numbers both stay as the caller
                // gave them.
                this.TimeZone = this.TimeZone.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ByValue kind with type name Double on TimeZone. Example: -TimeZone -5,5.5 sends
                // both offsets in one array.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "TimeZone", "Double", "TimeZone", this.TimeZone));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_TimeZone_Ascending"))
            {
                // Ascending order on TimeZone runs from the most negative offset upward.
                orders.Add(new Order { PropertyName = "TimeZone", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_TimeZone_Descending"))
            {
                // Descending order on TimeZone.
                orders.Add(new Order { PropertyName = "TimeZone", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MustChangePassword"))
            {
                // Boolean Flag filter on MustChangePassword.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Flag, "MustChangePassword", "Boolean", "MustChangePassword", this.MustChangePassword));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Notification"))
            {
                // Unwraps Notification values before filtering.
                this.Notification = this.Notification.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on Notification.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "Notification", "String", "Notification", this.Notification));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Notification_Ascending"))
            {
                // Ascending order on Notification.
                orders.Add(new Order { PropertyName = "Notification", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Notification_Descending"))
            {
                // Descending order on Notification.
                orders.Add(new Order { PropertyName = "Notification", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                // Unwraps Notes values before filtering.
                this.Notes = this.Notes.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on Notes.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "Notes", "String", "Notes", this.Notes));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Ascending"))
            {
                // Ascending order on Notes.
                orders.Add(new Order { PropertyName = "Notes", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Descending"))
            {
                // Descending order on Notes.
                orders.Add(new Order { PropertyName = "Notes", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PasswordLastChangedDate"))
            {
                // DateTime Interval filter on PasswordLastChangedDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "PasswordLastChangedDate", "DateTime", "PasswordLastChangedDate", this.PasswordLastChangedDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PasswordLastChangedDate_Ascending"))
            {
                // Ascending order on PasswordLastChangedDate puts the oldest password changes
                // first.
                orders.Add(new Order { PropertyName = "PasswordLastChangedDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PasswordLastChangedDate_Descending"))
            {
                // Descending order on PasswordLastChangedDate.
                orders.Add(new Order { PropertyName = "PasswordLastChangedDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxLimit"))
            {
                // Unwraps MailboxLimit values before filtering.
                this.MailboxLimit = this.MailboxLimit.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int32 ByValue filter on MailboxLimit.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "MailboxLimit", "Int32", "MailboxLimit", this.MailboxLimit));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxLimit_Ascending"))
            {
                // Ascending order on MailboxLimit.
                orders.Add(new Order { PropertyName = "MailboxLimit", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxLimit_Descending"))
            {
                // Descending order on MailboxLimit.
                orders.Add(new Order { PropertyName = "MailboxLimit", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxConnectorLimit"))
            {
                // Unwraps MailboxConnectorLimit values before filtering.
                this.MailboxConnectorLimit = this.MailboxConnectorLimit.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int32 ByValue filter on MailboxConnectorLimit.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "MailboxConnectorLimit", "Int32", "MailboxConnectorLimit", this.MailboxConnectorLimit));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxConnectorLimit_Ascending"))
            {
                // Ascending order on MailboxConnectorLimit.
                orders.Add(new Order { PropertyName = "MailboxConnectorLimit", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxConnectorLimit_Descending"))
            {
                // Descending order on MailboxConnectorLimit.
                orders.Add(new Order { PropertyName = "MailboxConnectorLimit", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LimitsExceeded"))
            {
                // Boolean Flag filter on LimitsExceeded. It has no matching SortBy_ switches.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Flag, "LimitsExceeded", "Boolean", "LimitsExceeded", this.LimitsExceeded));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalLimit"))
            {
                // Unwraps PortalLimit values before filtering.
                this.PortalLimit = this.PortalLimit.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int32 ByValue filter on PortalLimit.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "PortalLimit", "Int32", "PortalLimit", this.PortalLimit));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalLimit_Ascending"))
            {
                // Ascending order on PortalLimit.
                orders.Add(new Order { PropertyName = "PortalLimit", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalLimit_Descending"))
            {
                // Descending order on PortalLimit.
                orders.Add(new Order { PropertyName = "PortalLimit", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                // Unwraps PortalId values before filtering.
                this.PortalId = this.PortalId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on PortalId. Like the other Guid parameters, it has no sort
                // switches.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "PortalId", "Guid", "PortalId", this.PortalId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalUrl"))
            {
                this.PortalUrl = this.PortalUrl.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on PortalUrl, so URLs are matched as text.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "PortalUrl", "String", "PortalUrl", this.PortalUrl));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalUrl_Ascending"))
            {
                // Ascending order on PortalUrl.
                orders.Add(new Order { PropertyName = "PortalUrl", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalUrl_Descending"))
            {
                // Descending order on PortalUrl.
                orders.Add(new Order { PropertyName = "PortalUrl", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstSupportDate"))
            {
                // DateTime Interval filter on FirstSupportDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "FirstSupportDate", "DateTime", "FirstSupportDate", this.FirstSupportDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstSupportDate_Ascending"))
            {
                // Ascending order on FirstSupportDate.
                orders.Add(new Order { PropertyName = "FirstSupportDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstSupportDate_Descending"))
            {
                // Descending order on FirstSupportDate.
                orders.Add(new Order { PropertyName = "FirstSupportDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstConfigurationDate"))
            {
                // DateTime Interval filter on FirstConfigurationDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "FirstConfigurationDate", "DateTime", "FirstConfigurationDate", this.FirstConfigurationDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstConfigurationDate_Ascending"))
            {
                // Ascending order on FirstConfigurationDate.
                orders.Add(new Order { PropertyName = "FirstConfigurationDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstConfigurationDate_Descending"))
            {
                // Descending order on FirstConfigurationDate.
                orders.Add(new Order { PropertyName = "FirstConfigurationDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstTrialDate"))
            {
                // DateTime Interval filter on FirstTrialDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "FirstTrialDate", "DateTime", "FirstTrialDate", this.FirstTrialDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstTrialDate_Ascending"))
            {
                // Ascending order on FirstTrialDate.
                orders.Add(new Order { PropertyName = "FirstTrialDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstTrialDate_Descending"))
            {
                // Descending order on FirstTrialDate.
                orders.Add(new Order { PropertyName = "FirstTrialDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstMigrationDate"))
            {
                // DateTime Interval filter on FirstMigrationDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "FirstMigrationDate", "DateTime", "FirstMigrationDate", this.FirstMigrationDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstMigrationDate_Ascending"))
            {
                // Ascending order on FirstMigrationDate.
                orders.Add(new Order { PropertyName = "FirstMigrationDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstMigrationDate_Descending"))
            {
                // Descending order on FirstMigrationDate.
                orders.Add(new Order { PropertyName = "FirstMigrationDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstPurchaseDate"))
            {
                // DateTime Interval filter on FirstPurchaseDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "FirstPurchaseDate", "DateTime", "FirstPurchaseDate", this.FirstPurchaseDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstPurchaseDate_Ascending"))
            {
                // Ascending order on FirstPurchaseDate.
                orders.Add(new Order { PropertyName = "FirstPurchaseDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FirstPurchaseDate_Descending"))
            {
                // Descending order on FirstPurchaseDate.
                orders.Add(new Order { PropertyName = "FirstPurchaseDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastPurchaseDate"))
            {
                // DateTime Interval filter on LastPurchaseDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "LastPurchaseDate", "DateTime", "LastPurchaseDate", this.LastPurchaseDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastPurchaseDate_Ascending"))
            {
                // Ascending order on LastPurchaseDate.
                orders.Add(new Order { PropertyName = "LastPurchaseDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastPurchaseDate_Descending"))
            {
                // Descending order on LastPurchaseDate.
                orders.Add(new Order { PropertyName = "LastPurchaseDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PartnerApplicationDate"))
            {
                // DateTime Interval filter on PartnerApplicationDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Interval, "PartnerApplicationDate", "DateTime", "PartnerApplicationDate", this.PartnerApplicationDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PartnerApplicationDate_Ascending"))
            {
                // Ascending order on PartnerApplicationDate.
                orders.Add(new Order { PropertyName = "PartnerApplicationDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PartnerApplicationDate_Descending"))
            {
                // Descending order on PartnerApplicationDate.
                orders.Add(new Order { PropertyName = "PartnerApplicationDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Unwraps Version values. They are filtered as strings, so no version parsing
                // happens here.
                this.Version = this.Version.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on Version.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "Version", "String", "Version", this.Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                // Ascending order on Version follows the text of the Version values, since the
                // property is handled as String.
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                // Descending order on Version.
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Tags"))
            {
                // Unwraps Tags values before filtering.
                this.Tags = this.Tags.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on Tags. The whole given array is passed, and how values
                // are matched against the stored tags is left to the helper.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "Tags", "String", "Tags", this.Tags));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Ascending"))
            {
                // Ascending order on Tags.
                orders.Add(new Order { PropertyName = "Tags", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Descending"))
            {
                // Descending order on Tags.
                orders.Add(new Order { PropertyName = "Tags", IsAscending = false });
            }
            // ZoneRequirement binds as string[], so its values are enum member names as text and
            // need no unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement"))
            {
                // Enum kind. Instead of a short type name, the helper receives the
                // assembly-qualified name of the ZoneRequirements type, so this string has to stay
                // in step with that type's full name and assembly. The property name is
                // ZoneRequirement, and it has no sort switches.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ZoneRequirement", "ManagementProxy.ManagementService.ZoneRequirements, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ZoneRequirement", this.ZoneRequirement));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastSourceSystem"))
            {
                // Unwraps LastSourceSystem values before filtering.
                this.LastSourceSystem = this.LastSourceSystem.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on LastSourceSystem.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "LastSourceSystem", "String", "LastSourceSystem", this.LastSourceSystem));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastSourceSystem_Ascending"))
            {
                // Ascending order on LastSourceSystem.
                orders.Add(new Order { PropertyName = "LastSourceSystem", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastSourceSystem_Descending"))
            {
                // Descending order on LastSourceSystem.
                orders.Add(new Order { PropertyName = "LastSourceSystem", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastDestinationSystem"))
            {
                // Unwraps LastDestinationSystem values before filtering.
                this.LastDestinationSystem = this.LastDestinationSystem.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on LastDestinationSystem.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "LastDestinationSystem", "String", "LastDestinationSystem", this.LastDestinationSystem));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastDestinationSystem_Ascending"))
            {
                // Ascending order on LastDestinationSystem.
                orders.Add(new Order { PropertyName = "LastDestinationSystem", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastDestinationSystem_Descending"))
            {
                // Descending order on LastDestinationSystem.
                orders.Add(new Order { PropertyName = "LastDestinationSystem", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PartnerId"))
            {
                // Unwraps PartnerId values before filtering.
                this.PartnerId = this.PartnerId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on PartnerId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "PartnerId", "Guid", "PartnerId", this.PartnerId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ServiceSystemUserId"))
            {
                // Unwraps ServiceSystemUserId values before filtering.
                this.ServiceSystemUserId = this.ServiceSystemUserId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on ServiceSystemUserId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "ServiceSystemUserId", "Guid", "ServiceSystemUserId", this.ServiceSystemUserId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
            {
                // Unwraps AdvancedOptions values before filtering.
                this.AdvancedOptions = this.AdvancedOptions.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String ByValue filter on AdvancedOptions.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "AdvancedOptions", "String", "AdvancedOptions", this.AdvancedOptions));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Ascending"))
            {
                // Ascending order on AdvancedOptions.
                orders.Add(new Order { PropertyName = "AdvancedOptions", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Descending"))
            {
                // Descending order on AdvancedOptions.
                orders.Add(new Order { PropertyName = "AdvancedOptions", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                // Unwraps ExchangeRateId values. This is the last filter block, so the filters
                // list is complete after the next line.
                this.ExchangeRateId = this.ExchangeRateId.Select(obj => obj as PSObject != null ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid ByValue filter on ExchangeRateId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByValue, "ExchangeRateId", "Guid", "ExchangeRateId", this.ExchangeRateId));
            }
            // Runs only after every block, so any two sort switches are caught together. Example:
            // -SortBy_EmailAddress_Ascending with -SortBy_LastName_Descending gives a count of 2
            // and throws. No switch gives 0, and exactly one gives 1, and both pass.
            if (orders.Count > 1)
            {
                // A plain Exception with this message stops the cmdlet before the request is
                // created or sent.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // EntityName is typeof(UserMigrationWiz).Name, the bare class name "UserMigrationWiz"
            // without namespace, which keeps it tied to the type argument used in
            // RetrieveEntities. Offset is PageOffset (0 when omitted) and Count is PageSize (100
            // when omitted). With no filter parameters, the Filters array is empty. Joins and
            // Orders are assigned later, after the join loop.
            RetrieveRequest request = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(UserMigrationWiz).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };
            // Each dictionary entry becomes one inner join. With an empty dictionary the body
            // never runs and joins stays empty.
            foreach (var pair in entityToJoinFiltersDictionary)
            {
                // Only Item2, the target name or alias, is read here. Item1 takes part only in the
                // key's identity.
                Tuple<string, string> entityToOtherEntity = pair.Key;
                string otherEntityName;
                // Starts as null and is set only when the target turns out to be an alias.
                string otherEntityAlias = null;
                // Example: an Item2 of "AssignedToUser" is a key in the alias dictionary, so
                // otherEntityName becomes "SystemUser" and the alias stays "AssignedToUser". An
                // Item2 of "Workgroup" is not a key, so the else branch runs.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityToOtherEntity.Item2, out otherEntityName))
                {
                    // Keeps the alias so the join can name the entity by its alias while
                    // OtherEntityName holds the real entity.
                    otherEntityAlias = entityToOtherEntity.Item2;
                }
                else
                {
                    // TryGetValue leaves otherEntityName null when the key is missing, so the raw
                    // Item2 has to be assigned here for the join to name any entity.
                    otherEntityName = entityToOtherEntity.Item2;
                }
                // Every join is an inner join whose Condition holds only the filters collected for
                // that entry, copied into an array.
                joins.Add(new Join
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition
                    {
                        Filters = pair.Value.ToArray()
                    }
                });
            }
            // Assigned after the loop so the array includes every join. An empty list turns into
            // an empty array, not null.
            request.Joins = joins.ToArray();
            // At this point the array holds zero or one Order. Zero means no sort is requested.
            request.Orders = orders.ToArray();
            // When HasData reports that the join array has entries, distinct results are
            // requested, because an inner join can return the same user once for each matching
            // joined row.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }
            // Hands the finished request to RetrieveEntities together with a converter that wraps
            // each UserMigrationWiz in a UserMigrationWizDTO, the RetrieveAll switch as a bool,
            // the page size and the unmask flag. PageSize reaches it twice: as request.Count and
            // as its own argument.
            RetrieveEntities<UserMigrationWiz, UserMigrationWizDTO>(request, (entity) => new UserMigrationWizDTO(entity), this.RetrieveAll.ToBool(), this.PageSize, this.ShouldUnmaskProperties);
        }

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        {
            { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId") },
            { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId") },
            { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId") },
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId") },
            { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id") },
            { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id") },
            { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id") },
            { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
            { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId") },
            { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
        };

        /// <summary>
        /// Maps join-target aliases to real entity names: ActiveSubscription to Subscription and
        /// AssignedToUser to SystemUser. The join loop looks up Item2 here. On a match, the join
        /// keeps the alias and uses the mapped name. A name that is not a key is used as the entity
        /// name with no alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };
    }
}
