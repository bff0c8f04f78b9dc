/*
 * Maps a mailbox connector's settings between the ManagementProxy.ManagementService
 * MailboxConnector type and a plain object with public get/set properties. The copying constructor
 * reads each property declared here from a MailboxConnector and then calls AfterCreate.
 * CreateInternalObject goes the other way: it writes the same properties into a new
 * MailboxConnector and returns whatever AfterCreateInternalObject gives back. A DTO made with the
 * parameterless constructor keeps the property initializers as its starting values. The copying
 * constructor overwrites each of those initializers with the source's value. The two copy lists
 * must name the same properties, or a round trip through this class drops a value.
 */
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using System;

namespace WelsaDex.PowerShell.DTOs.BT
{
    /// <summary>
    /// Type-safe, simple DTO, no dependencies on internal types of the PowerShell framework.
    /// </summary>
    public class MailboxConnectorDTO : EntityDTO
    {
        #region Base class overrides

        /// <summary>
        /// Overrides the base class's Id. The copying constructor replaces this initial value with
        /// the source's Id, so the initializer only matters for DTOs built with the parameterless
        /// constructor.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        #endregion Base class overrides

        #region Constructors and public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public MailboxConnectorDTO()
            : base()
        {
        }

        /// <summary>
        /// Constructor, based on an internal object.
        /// </summary>
        /// <param name="mailboxConnector">The source internal object.</param>
        public MailboxConnectorDTO(MailboxConnector mailboxConnector)
            : base()
        {
            // Called before any property of the source is read. Keep it first so the check sees
            // the argument before the copy below dereferences it.
            Errors.AssertNotNull(mailboxConnector);

            // Each assignment here targets an auto-property of this DTO, so their order among
            // themselves does not matter. Only the AfterCreate call at the end must stay last.
            this.Id = mailboxConnector.Id;
            this.IsDeleted = mailboxConnector.IsDeleted;

            this.CreateDate = mailboxConnector.CreateDate;
            this.UpdateDate = mailboxConnector.UpdateDate;
            this.UserId = mailboxConnector.UserId;
            this.ParentConnectorId = mailboxConnector.ParentConnectorId;
            this.PortalId = mailboxConnector.PortalId;
            this.PortalStage = mailboxConnector.PortalStage;
            this.Version = mailboxConnector.Version;
            this.Tags = mailboxConnector.Tags;
            this.DisabledMailboxItemTypes = mailboxConnector.DisabledMailboxItemTypes;
            this.DisabledMailboxExtendedItemTypes = mailboxConnector.DisabledMailboxExtendedItemTypes;
            this.FolderFilter = mailboxConnector.FolderFilter;
            this.ItemEndDate = mailboxConnector.ItemEndDate;
            this.ItemStartDate = mailboxConnector.ItemStartDate;
            // The long.MaxValue initializer is replaced here by whatever the source holds, so that
            // default never survives this constructor.
            this.MaximumDataTransferRate = mailboxConnector.MaximumDataTransferRate;
            this.MaximumDataTransferRateDuration = mailboxConnector.MaximumDataTransferRateDuration;
            this.MaximumItemFailures = mailboxConnector.MaximumItemFailures;
            this.MaximumItemRetry = mailboxConnector.MaximumItemRetry;
            this.ItemRetryTimeout = mailboxConnector.ItemRetryTimeout;
            this.MaximumSimultaneousMigrations = mailboxConnector.MaximumSimultaneousMigrations;
            this.Name = mailboxConnector.Name;
            this.PurgePeriod = mailboxConnector.PurgePeriod;
            this.PurgeNotification = mailboxConnector.PurgeNotification;
            this.ImportType = mailboxConnector.ImportType;
            // Import and export each travel as a connector type plus a configuration object. Both
            // halves of a pair are copied, so a DTO never mixes one side's type with another
            // side's configuration.
            this.ImportConfiguration = mailboxConnector.ImportConfiguration;
            this.ExportType = mailboxConnector.ExportType;
            this.ExportConfiguration = mailboxConnector.ExportConfiguration;
            this.AuditLogConfiguration = mailboxConnector.AuditLogConfiguration;
            this.Culture = mailboxConnector.Culture;
            this.Flags = mailboxConnector.Flags;
            this.ProcessingRequirement = mailboxConnector.ProcessingRequirement;
            this.ZoneRequirement = mailboxConnector.ZoneRequirement;
            this.AdvancedOptions = mailboxConnector.AdvancedOptions;
            // Four notification groups follow: credentials form, success, failure and request
            // credentials. Each is a Specified1 flag plus its texts, and the success and failure
            // groups also carry extra recipients. Keep every member of a group in this list and in
            // CreateInternalObject alike.
            this.EndUserCredentialsFormSpecified1 = mailboxConnector.EndUserCredentialsFormSpecified1;
            this.EndUserCredentialsFormMessage = mailboxConnector.EndUserCredentialsFormMessage;
            this.AdditionalRecipientsSuccessEmails = mailboxConnector.AdditionalRecipientsSuccessEmails;
            this.EmailSuccessSpecified1 = mailboxConnector.EmailSuccessSpecified1;
            this.EmailSuccessBody = mailboxConnector.EmailSuccessBody;
            this.EmailSuccessSubject = mailboxConnector.EmailSuccessSubject;
            this.AdditionalRecipientsFailureEmails = mailboxConnector.AdditionalRecipientsFailureEmails;
            this.EmailFailureSpecified1 = mailboxConnector.EmailFailureSpecified1;
            this.EmailFailureBody = mailboxConnector.EmailFailureBody;
            this.EmailFailureSubject = mailboxConnector.EmailFailureSubject;
            this.EmailRequestCredentialsSpecified1 = mailboxConnector.EmailRequestCredentialsSpecified1;
            this.EmailRequestCredentialsBody = mailboxConnector.EmailRequestCredentialsBody;
            this.EmailRequestCredentialsSubject = mailboxConnector.EmailRequestCredentialsSubject;
            this.ProjectType = mailboxConnector.ProjectType;
            this.MaxLicensesToConsume = mailboxConnector.MaxLicensesToConsume;
            this.Categories = mailboxConnector.Categories;
            this.AuditLogType = mailboxConnector.AuditLogType;
            this.AccessToken = mailboxConnector.AccessToken;
            this.MspcSynchronizationDate = mailboxConnector.MspcSynchronizationDate;
            this.OrganizationId = mailboxConnector.OrganizationId;
            // The checksums are copied as stored and are not recomputed from ImportConfiguration
            // or ExportConfiguration. A caller that edits a configuration on the DTO keeps the old
            // checksum unless it sets that too.
            this.ExportConfigurationChecksum = mailboxConnector.ExportConfigurationChecksum;
            this.ImportConfigurationChecksum = mailboxConnector.ImportConfigurationChecksum;
            this.SelectedExportEndpointId = mailboxConnector.SelectedExportEndpointId;
            this.SelectedImportEndpointId = mailboxConnector.SelectedImportEndpointId;
            this.DelegateLockingOptionId = mailboxConnector.DelegateLockingOptionId;
            this.AccessLevel = mailboxConnector.AccessLevel;
            // Runs only after every property has been assigned, so AfterCreate sees a fully copied
            // DTO. An assignment moved below this call would not be visible to it.
            this.AfterCreate(mailboxConnector);
        }

        /// <summary>
        /// Create the internal object.
        /// </summary>
        /// <returns>The internal object.</returns>
        public override object CreateInternalObject()
        {
            // A new MailboxConnector is filled from this DTO. Each property written below replaces
            // whatever that object started with.
            var mailboxConnector = new MailboxConnector();

            mailboxConnector.Id = this.Id;
            mailboxConnector.IsDeleted = this.IsDeleted;

            mailboxConnector.CreateDate = this.CreateDate;
            mailboxConnector.UpdateDate = this.UpdateDate;
            mailboxConnector.UserId = this.UserId;
            mailboxConnector.ParentConnectorId = this.ParentConnectorId;
            mailboxConnector.PortalId = this.PortalId;
            mailboxConnector.PortalStage = this.PortalStage;
            mailboxConnector.Version = this.Version;
            mailboxConnector.Tags = this.Tags;
            mailboxConnector.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
            mailboxConnector.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
            mailboxConnector.FolderFilter = this.FolderFilter;
            mailboxConnector.ItemEndDate = this.ItemEndDate;
            mailboxConnector.ItemStartDate = this.ItemStartDate;
            mailboxConnector.MaximumDataTransferRate = this.MaximumDataTransferRate;
            mailboxConnector.MaximumDataTransferRateDuration = this.MaximumDataTransferRateDuration;
            mailboxConnector.MaximumItemFailures = this.MaximumItemFailures;
            mailboxConnector.MaximumItemRetry = this.MaximumItemRetry;
            mailboxConnector.ItemRetryTimeout = this.ItemRetryTimeout;
            mailboxConnector.MaximumSimultaneousMigrations = this.MaximumSimultaneousMigrations;
            mailboxConnector.Name = this.Name;
            mailboxConnector.PurgePeriod = this.PurgePeriod;
            mailboxConnector.PurgeNotification = this.PurgeNotification;
            mailboxConnector.ImportType = this.ImportType;
            mailboxConnector.ImportConfiguration = this.ImportConfiguration;
            mailboxConnector.ExportType = this.ExportType;
            mailboxConnector.ExportConfiguration = this.ExportConfiguration;
            mailboxConnector.AuditLogConfiguration = this.AuditLogConfiguration;
            mailboxConnector.Culture = this.Culture;
            mailboxConnector.Flags = this.Flags;
            mailboxConnector.ProcessingRequirement = this.ProcessingRequirement;
            mailboxConnector.ZoneRequirement = this.ZoneRequirement;
            mailboxConnector.AdvancedOptions = this.AdvancedOptions;
            mailboxConnector.EndUserCredentialsFormSpecified1 = this.EndUserCredentialsFormSpecified1;
            mailboxConnector.EndUserCredentialsFormMessage = this.EndUserCredentialsFormMessage;
            mailboxConnector.AdditionalRecipientsSuccessEmails = this.AdditionalRecipientsSuccessEmails;
            mailboxConnector.EmailSuccessSpecified1 = this.EmailSuccessSpecified1;
            mailboxConnector.EmailSuccessBody = this.EmailSuccessBody;
            mailboxConnector.EmailSuccessSubject = this.EmailSuccessSubject;
            mailboxConnector.AdditionalRecipientsFailureEmails = this.AdditionalRecipientsFailureEmails;
            mailboxConnector.EmailFailureSpecified1 = this.EmailFailureSpecified1;
            mailboxConnector.EmailFailureBody = this.EmailFailureBody;
            mailboxConnector.EmailFailureSubject = this.EmailFailureSubject;
            mailboxConnector.EmailRequestCredentialsSpecified1 = this.EmailRequestCredentialsSpecified1;
            mailboxConnector.EmailRequestCredentialsBody = this.EmailRequestCredentialsBody;
            mailboxConnector.EmailRequestCredentialsSubject = this.EmailRequestCredentialsSubject;
            mailboxConnector.ProjectType = this.ProjectType;
            mailboxConnector.MaxLicensesToConsume = this.MaxLicensesToConsume;
            mailboxConnector.Categories = this.Categories;
            mailboxConnector.AuditLogType = this.AuditLogType;
            mailboxConnector.AccessToken = this.AccessToken;
            mailboxConnector.MspcSynchronizationDate = this.MspcSynchronizationDate;
            mailboxConnector.OrganizationId = this.OrganizationId;
            // Written back exactly as held on the DTO, with no check against the configuration
            // objects set above.
            mailboxConnector.ExportConfigurationChecksum = this.ExportConfigurationChecksum;
            mailboxConnector.ImportConfigurationChecksum = this.ImportConfigurationChecksum;
            mailboxConnector.SelectedExportEndpointId = this.SelectedExportEndpointId;
            mailboxConnector.SelectedImportEndpointId = this.SelectedImportEndpointId;
            mailboxConnector.DelegateLockingOptionId = this.DelegateLockingOptionId;
            mailboxConnector.AccessLevel = this.AccessLevel;

            // The caller gets AfterCreateInternalObject's return value, typed as object, rather
            // than the local directly, so callers cast the result.
            return this.AfterCreateInternalObject(mailboxConnector);
        }

        #endregion Constructors and public methods

        #region Properties

        /// <summary>
        /// The copying constructor overwrites this value too, so Guid.Empty only remains on DTOs
        /// built without a source.
        /// </summary>
        public Guid UserId { get; set; } = Guid.Empty;
        /// <summary>
        /// Parsed with the invariant culture, which reads the string as month/day/year whatever the
        /// current culture is. The result is the last second of year 9999, with no
        /// sub-second ticks, so it is not equal to DateTime.MaxValue.
        /// </summary>
        public DateTime ItemEndDate { get; set; } = DateTime.Parse("12/31/9999 11:59:59 PM", System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// The initial value is the largest a long can hold, so no larger rate can be assigned.
        /// </summary>
        public long MaximumDataTransferRate { get; set; } = 9223372036854775807; // Long.MaxValue
        public long MaximumDataTransferRateDuration { get; set; } = 600000;
        /// <summary>
        /// These numeric defaults are taken as they stand. This class applies no range check to
        /// them or to any value a caller assigns later.
        /// </summary>
        public int MaximumItemFailures { get; set; } = 100;
        public int MaximumItemRetry { get; set; } = 1;
        public int ItemRetryTimeout { get; set; } = 60;
        public int MaximumSimultaneousMigrations { get; set; } = 100;
        /// <summary>
        /// Strings with an initializer start as empty strings, while strings under Parameters start
        /// as null. On a fresh DTO, Name and Culture can be read without a null check, but
        /// PortalStage, Tags and the email texts cannot.
        /// </summary>
        public string Name { get; set; } = "";
        public int PurgePeriod { get; set; } = 180;
        public int PurgeNotification { get; set; } = 7;
        public string Culture { get; set; } = "";
        /// <summary>
        /// The copying constructor replaces this default with the source's ProjectType.
        /// </summary>
        public ProjectTypes ProjectType { get; set; } = ProjectTypes.Migration;
        /// <summary>
        /// Nullable yet starting at 1, so null appears only when a caller or the source sets it.
        /// </summary>
        public long? MaxLicensesToConsume { get; set; } = 1;

        #region Parameters

        /// <summary>
        /// Properties from here on have no initializer. A DTO from the parameterless constructor
        /// holds the type defaults: false, zero, null, DateTime.MinValue or the enum's zero value.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public Guid? ParentConnectorId { get; set; }
        public Guid PortalId { get; set; }
        public string PortalStage { get; set; }
        public string Version { get; set; }
        public string Tags { get; set; }
        public MailboxItemTypes? DisabledMailboxItemTypes { get; set; }
        public string DisabledMailboxExtendedItemTypes { get; set; }
        public string FolderFilter { get; set; }
        /// <summary>
        /// Unlike ItemEndDate, this has no explicit default, so on a fresh DTO it is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ItemStartDate { get; set; }
        /// <summary>
        /// Without an initializer, ImportType and ExportType start at their enum's zero value until
        /// set.
        /// </summary>
        public MailboxConnectorTypes ImportType { get; set; }
        public ManagementProxy.ManagementService.Configuration ImportConfiguration { get; set; }
        public MailboxConnectorTypes ExportType { get; set; }
        public ManagementProxy.ManagementService.Configuration ExportConfiguration { get; set; }
        public SqlAuditLogConfiguration AuditLogConfiguration { get; set; }
        public MailboxFlags Flags { get; set; }
        public ProcessingRequirements ProcessingRequirement { get; set; }
        public ZoneRequirements ZoneRequirement { get; set; }
        public string AdvancedOptions { get; set; }
        public bool EndUserCredentialsFormSpecified1 { get; set; }
        public string EndUserCredentialsFormMessage { get; set; }
        public string AdditionalRecipientsSuccessEmails { get; set; }
        public bool EmailSuccessSpecified1 { get; set; }
        public string EmailSuccessBody { get; set; }
        public string EmailSuccessSubject { get; set; }
        public string AdditionalRecipientsFailureEmails { get; set; }
        public bool EmailFailureSpecified1 { get; set; }
        public string EmailFailureBody { get; set; }
        public string EmailFailureSubject { get; set; }
        public bool EmailRequestCredentialsSpecified1 { get; set; }
        public string EmailRequestCredentialsBody { get; set; }
        public string EmailRequestCredentialsSubject { get; set; }
        public string Categories { get; set; }
        public AuditLogType? AuditLogType { get; set; }
        public string AccessToken { get; set; }
        public DateTime? MspcSynchronizationDate { get; set; }
        public Guid? OrganizationId { get; set; }
        public long ExportConfigurationChecksum { get; set; }
        public long ImportConfigurationChecksum { get; set; }
        public Guid? SelectedExportEndpointId { get; set; }
        public Guid? SelectedImportEndpointId { get; set; }
        /// <summary>
        /// A nullable enum, so a fresh DTO carries null here rather than any lock type.
        /// </summary>
        public HybridDelegateLockType? DelegateLockingOptionId { get; set; }
        public AccessLevel AccessLevel { get; set; }

        #endregion Parameters

        #endregion Properties
    }
}
