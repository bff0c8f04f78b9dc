/*
 * Builds a new UserMigrationWiz entity from only the PowerShell parameters the caller actually
 * supplied, sends it to the management service in one create request, and writes the created
 * entity back to the pipeline. Every public field is an optional cmdlet parameter. InternalProcess
 * copies each field into a UserMigrationWiz DTO only if its name is found in
 * MyInvocation.BoundParameters, so an omitted parameter never overwrites what the DTO already
 * holds. The filled DTO is converted with CreateInternalObject and sent, with the inherited Ticket
 * value, through ExecuteRequest. The single entity in the response is then wrapped in a fresh DTO
 * for output.
 */
using ManagementProxy.ManagementService;
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a MigrationWiz user.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_UserMigrationWiz")]
    [Description("Represents a MigrationWiz user.")]
    public class AddBTUserMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Account ID.", DontShow = false)]
        public Guid AccountId;

        /// <summary>
        /// Affiliate user ID.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Affiliate user ID.", DontShow = false)]
        public Guid AffiliateUserId;

        /// <summary>
        /// Affiliate account ID.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Affiliate account ID.", DontShow = false)]
        public Guid AffiliateAccountId;

        /// <summary>
        /// External ID (this is used to link to other accounts).
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "External ID (this is used to link to other accounts).", DontShow = false)]
        public Guid ExternalId;

        /// <summary>
        /// Developer enabled.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Developer enabled.", DontShow = false)]
        public bool DeveloperEnabled;

        /// <summary>
        /// Email address.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Email address.", DontShow = false)]
        public string EmailAddress;

        /// <summary>
        /// First name.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "First name.", DontShow = false)]
        public string FirstName;

        /// <summary>
        /// Invalid login attempts.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Invalid login attempts.", DontShow = false)]
        public int InvalidLoginAttempts;

        /// <summary>
        /// Locked out.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Locked out.", DontShow = false)]
        public bool IsLockedOut;

        /// <summary>
        /// Disabled.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Disabled.", DontShow = false)]
        public bool IsDisabled;

        /// <summary>
        /// Last lockout date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last lockout date.", DontShow = false)]
        public DateTime LastLockoutDate;

        /// <summary>
        /// Last login date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last login date.", DontShow = false)]
        public DateTime LastLoginDate;

        /// <summary>
        /// Last login IP address.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last login IP address.", DontShow = false)]
        public string LastLoginIpAddress;

        /// <summary>
        /// Last name.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last name.", DontShow = false)]
        public string LastName;

        /// <summary>
        /// Phone 1.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Phone 1.", DontShow = false)]
        public string Phone1;

        /// <summary>
        /// Time zone. An offset from UTC in hours.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Time zone. An offset from UTC in hours.", DontShow = false)]
        public double TimeZone;

        /// <summary>
        /// Must change password.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Must change password.", DontShow = false)]
        public bool MustChangePassword;

        /// <summary>
        /// Notification.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Notification.", DontShow = false)]
        public string Notification;

        /// <summary>
        /// Notes.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Notes.", DontShow = false)]
        public string Notes;

        /// <summary>
        /// Password last changed date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Password last changed date.", DontShow = false)]
        public DateTime PasswordLastChangedDate;

        /// <summary>
        /// Roles.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Roles.", DontShow = false)]
        public UserRoles Roles;

        /// <summary>
        /// Options.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Options.", DontShow = false)]
        public UserOptions Options;

        /// <summary>
        /// User tracking information.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "User tracking information.", DontShow = false)]
        public UserTracking UserTracking;

        /// <summary>
        /// Mailbox limit.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Mailbox limit.", DontShow = false)]
        public int MailboxLimit;

        /// <summary>
        /// Mailbox connector limit.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Mailbox connector limit.", DontShow = false)]
        public int MailboxConnectorLimit;

        /// <summary>
        /// Limits exceeded.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Limits exceeded.", DontShow = false)]
        public bool LimitsExceeded;

        /// <summary>
        /// Portal limit.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Portal limit.", DontShow = false)]
        public int PortalLimit;

        /// <summary>
        /// Portal ID.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Portal ID.", DontShow = false)]
        public Guid PortalId;

        /// <summary>
        /// Portal URL.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Portal URL.", DontShow = false)]
        public string PortalUrl;

        /// <summary>
        /// First support date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "First support date.", DontShow = false)]
        public DateTime FirstSupportDate;

        /// <summary>
        /// First configuration date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "First configuration date.", DontShow = false)]
        public DateTime FirstConfigurationDate;

        /// <summary>
        /// First trial date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "First trial date.", DontShow = false)]
        public DateTime FirstTrialDate;

        /// <summary>
        /// First migration date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "First migration date.", DontShow = false)]
        public DateTime FirstMigrationDate;

        /// <summary>
        /// First purchase date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "First purchase date.", DontShow = false)]
        public DateTime FirstPurchaseDate;

        /// <summary>
        /// Last purchase date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last purchase date.", DontShow = false)]
        public DateTime LastPurchaseDate;

        /// <summary>
        /// Partner application date.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Partner application date.", DontShow = false)]
        public DateTime PartnerApplicationDate;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Version.", DontShow = false)]
        public string Version;

        /// <summary>
        /// Tags.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Tags.", DontShow = false)]
        public string Tags;

        /// <summary>
        /// Zone requirement.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Zone requirement.", DontShow = false)]
        public ZoneRequirements ZoneRequirement;

        /// <summary>
        /// Last source system.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last source system.", DontShow = false)]
        public string LastSourceSystem;

        /// <summary>
        /// Last destination system.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Last destination system.", DontShow = false)]
        public string LastDestinationSystem;

        /// <summary>
        /// Partner ID. Overrides account ID for pricing.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Partner ID. Overrides account ID for pricing.", DontShow = false)]
        public Guid PartnerId;

        /// <summary>
        /// Service system user ID. Links to a SendBus MigrationWiz user (which is then linked to a WelsaDex user).
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Service system user ID. Links to a SendBus MigrationWiz user (which is then linked to a WelsaDex user).", DontShow = false)]
        public Guid ServiceSystemUserId;

        /// <summary>
        /// Advanced options.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Advanced options.", DontShow = false)]
        public string AdvancedOptions;

        /// <summary>
        /// Exchange Rate ID.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Exchange Rate ID.", DontShow = false)]
        public Guid ExchangeRateId;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Processes the data.
        /// </summary>
        protected override void InternalProcess()
        {
            // The DTO starts out as the parameterless constructor leaves it and is then filled one
            // field at a time. Any property that no branch below assigns keeps that starting
            // value, so leaving a parameter out does not replace it with the cmdlet field's own
            // default. Only this one DTO is built per call, and exactly this one is sent at the
            // end.
            var userMigrationWiz = new WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO();

            // BoundParameters holds only the parameters the caller named on the command line or
            // splatted, so this test tells an omitted -Id apart from one passed on purpose. Each
            // later block repeats the pattern with a literal string that must match its field name
            // exactly. If a field is renamed and its string is not changed, the check never
            // matches and the value is dropped without any error.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                userMigrationWiz.Id = this.Id;
            }
            // IsDeleted is a plain bool rather than a switch, so PowerShell needs an explicit
            // value such as -IsDeleted $false. Because the key test runs first, that explicit
            // $false is copied to the DTO. Leaving the parameter out copies nothing, even though
            // the field also holds false.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                userMigrationWiz.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // CreateDate and UpdateDate are DateTime fields. When they are omitted, each field
                // holds DateTime.MinValue, and this guard keeps that placeholder from being sent
                // as a real date. A supplied value is passed through as given, with no time-zone
                // conversion in this method.
                userMigrationWiz.CreateDate = this.CreateDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                userMigrationWiz.UpdateDate = this.UpdateDate;
            }
            // AccountId and the other Guid parameters that follow are copied only when bound. An
            // omitted one therefore never reaches the DTO as the struct's default value. Nothing
            // here checks that a supplied ID refers to anything.
            if (this.MyInvocation.BoundParameters.ContainsKey("AccountId"))
            {
                userMigrationWiz.AccountId = this.AccountId;
            }
            // AffiliateUserId and AffiliateAccountId are handled independently. Supplying one does
            // not fill in or require the other.
            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
            {
                userMigrationWiz.AffiliateUserId = this.AffiliateUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
            {
                userMigrationWiz.AffiliateAccountId = this.AffiliateAccountId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExternalId"))
            {
                userMigrationWiz.ExternalId = this.ExternalId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("DeveloperEnabled"))
            {
                userMigrationWiz.DeveloperEnabled = this.DeveloperEnabled;
            }
            // String fields such as EmailAddress can be bound to an empty string. The key is then
            // present, so the empty value is copied and replaces whatever the DTO held, which is
            // not the same as omitting the parameter. No format check is made on the address here.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailAddress"))
            {
                userMigrationWiz.EmailAddress = this.EmailAddress;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstName"))
            {
                userMigrationWiz.FirstName = this.FirstName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("InvalidLoginAttempts"))
            {
                // InvalidLoginAttempts is an int, so -InvalidLoginAttempts 0 and an omitted
                // parameter leave the field with the same value. Only the BoundParameters check
                // tells them apart. For example, passing 0 copies 0 to the DTO, while omitting it
                // leaves the DTO's value untouched. No range check is applied, so a negative
                // number passes through.
                userMigrationWiz.InvalidLoginAttempts = this.InvalidLoginAttempts;
            }
            // IsLockedOut and IsDisabled are copied separately. Setting one does not set or clear
            // the other, and neither is derived from InvalidLoginAttempts or LastLockoutDate in
            // this method.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsLockedOut"))
            {
                userMigrationWiz.IsLockedOut = this.IsLockedOut;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDisabled"))
            {
                userMigrationWiz.IsDisabled = this.IsDisabled;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastLockoutDate"))
            {
                userMigrationWiz.LastLockoutDate = this.LastLockoutDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastLoginDate"))
            {
                userMigrationWiz.LastLoginDate = this.LastLoginDate;
            }
            // LastLoginIpAddress is copied as a raw string, with no parsing or validation of the
            // address format.
            if (this.MyInvocation.BoundParameters.ContainsKey("LastLoginIpAddress"))
            {
                userMigrationWiz.LastLoginIpAddress = this.LastLoginIpAddress;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastName"))
            {
                userMigrationWiz.LastName = this.LastName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Phone1"))
            {
                userMigrationWiz.Phone1 = this.Phone1;
            }
            // TimeZone is a double measured in hours, so fractional offsets such as 5.5 or -3.5
            // can be expressed and are copied unchanged. Nothing here rounds the value or limits
            // it to a valid offset range.
            if (this.MyInvocation.BoundParameters.ContainsKey("TimeZone"))
            {
                userMigrationWiz.TimeZone = this.TimeZone;
            }
            // MustChangePassword and PasswordLastChangedDate are forwarded independently. Setting
            // the flag does not stamp a date, and supplying a date does not clear the flag.
            if (this.MyInvocation.BoundParameters.ContainsKey("MustChangePassword"))
            {
                userMigrationWiz.MustChangePassword = this.MustChangePassword;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Notification"))
            {
                userMigrationWiz.Notification = this.Notification;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                userMigrationWiz.Notes = this.Notes;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PasswordLastChangedDate"))
            {
                userMigrationWiz.PasswordLastChangedDate = this.PasswordLastChangedDate;
            }
            // Roles, Options and UserTracking take service-defined types as they stand. The DTO
            // receives the value the caller bound, with no conversion or validation in this
            // cmdlet.
            if (this.MyInvocation.BoundParameters.ContainsKey("Roles"))
            {
                userMigrationWiz.Roles = this.Roles;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Options"))
            {
                userMigrationWiz.Options = this.Options;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UserTracking"))
            {
                userMigrationWiz.UserTracking = this.UserTracking;
            }
            // MailboxLimit, MailboxConnectorLimit, PortalLimit and the LimitsExceeded flag are set
            // independently. This method neither compares the limits nor derives LimitsExceeded
            // from them, so a caller can send any combination, such as a limit of 0 with
            // LimitsExceeded $false.
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxLimit"))
            {
                userMigrationWiz.MailboxLimit = this.MailboxLimit;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxConnectorLimit"))
            {
                userMigrationWiz.MailboxConnectorLimit = this.MailboxConnectorLimit;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LimitsExceeded"))
            {
                userMigrationWiz.LimitsExceeded = this.LimitsExceeded;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalLimit"))
            {
                userMigrationWiz.PortalLimit = this.PortalLimit;
            }
            // PortalId and PortalUrl are separate parameters. Neither is filled in from the other
            // here, so a caller may send one, both or neither.
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                userMigrationWiz.PortalId = this.PortalId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalUrl"))
            {
                userMigrationWiz.PortalUrl = this.PortalUrl;
            }
            // FirstSupportDate through PartnerApplicationDate are copied one by one. No order
            // between them is enforced, so a FirstPurchaseDate later than LastPurchaseDate, for
            // example, is sent as given.
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstSupportDate"))
            {
                userMigrationWiz.FirstSupportDate = this.FirstSupportDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstConfigurationDate"))
            {
                userMigrationWiz.FirstConfigurationDate = this.FirstConfigurationDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstTrialDate"))
            {
                userMigrationWiz.FirstTrialDate = this.FirstTrialDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstMigrationDate"))
            {
                userMigrationWiz.FirstMigrationDate = this.FirstMigrationDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FirstPurchaseDate"))
            {
                userMigrationWiz.FirstPurchaseDate = this.FirstPurchaseDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastPurchaseDate"))
            {
                userMigrationWiz.LastPurchaseDate = this.LastPurchaseDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PartnerApplicationDate"))
            {
                userMigrationWiz.PartnerApplicationDate = this.PartnerApplicationDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                userMigrationWiz.Version = this.Version;
            }
            // Tags is a single string. It is copied whole, without splitting into separate tags or
            // trimming.
            if (this.MyInvocation.BoundParameters.ContainsKey("Tags"))
            {
                userMigrationWiz.Tags = this.Tags;
            }
            // ZoneRequirement is forwarded as the bound value. An omitted parameter leaves the
            // DTO's own value in place rather than the enum field's default.
            if (this.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement"))
            {
                userMigrationWiz.ZoneRequirement = this.ZoneRequirement;
            }
            // LastSourceSystem and LastDestinationSystem are free-form strings passed through
            // unchanged and not checked against each other.
            if (this.MyInvocation.BoundParameters.ContainsKey("LastSourceSystem"))
            {
                userMigrationWiz.LastSourceSystem = this.LastSourceSystem;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastDestinationSystem"))
            {
                userMigrationWiz.LastDestinationSystem = this.LastDestinationSystem;
            }
            // PartnerId and AccountId are both forwarded when bound. This cmdlet does not choose
            // between them or reject a request that carries both.
            if (this.MyInvocation.BoundParameters.ContainsKey("PartnerId"))
            {
                userMigrationWiz.PartnerId = this.PartnerId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ServiceSystemUserId"))
            {
                userMigrationWiz.ServiceSystemUserId = this.ServiceSystemUserId;
            }
            // AdvancedOptions is copied as one opaque string. Its contents are not parsed or
            // validated here.
            if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
            {
                userMigrationWiz.AdvancedOptions = this.AdvancedOptions;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                userMigrationWiz.ExchangeRateId = this.ExchangeRateId;
            }
            // AccessLevel is the last optional field. After this block, the DTO holds every bound
            // parameter and nothing else from this cmdlet.
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                userMigrationWiz.AccessLevel = this.AccessLevel;
            }
            // execute the request
            var resp = (CreateResponse)ExecuteRequest(new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new ManagementProxy.ManagementService.Entity[]
                {
                    (UserMigrationWiz)userMigrationWiz.CreateInternalObject()
                }
            });
            // The request above sends a CreateRequest that carries the inherited Ticket and a
            // one-element Entities array built by CreateInternalObject. Its result is cast to
            // CreateResponse, which throws InvalidCastException if another type comes back.
            // Single() then requires exactly one returned entity and throws
            // InvalidOperationException for zero or several. The as-cast yields null instead of
            // throwing if that entity is not a UserMigrationWiz. Passing true to WriteObject
            // enumerates the object only if it is a collection; otherwise the new DTO is written
            // as one pipeline item.
            WriteObject(new WelsaDex.PowerShell.DTOs.BT.UserMigrationWizDTO(resp.Entities.Single() as UserMigrationWiz), true);
        }
    }
}
