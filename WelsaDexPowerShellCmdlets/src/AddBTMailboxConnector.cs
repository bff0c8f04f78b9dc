using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Linq;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a mailbox connector in MigrationWiz.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_MailboxConnector")]
    [Description("Represents a mailbox connector in MigrationWiz.")]
    public class AddBTMailboxConnector : BTBaseCmdLet
    {
        /// <summary>
        /// Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// User ID.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "User ID.", DontShow = false)]
        public Guid UserId;

        /// <summary>
        /// Parent connector. Used to create a hierarchy of connectors.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Parent connector. Used to create a hierarchy of connectors.", DontShow = false)]
        public Guid? ParentConnectorId;

        /// <summary>
        /// Portal ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Portal ID.", DontShow = false)]
        public Guid PortalId;

        /// <summary>
        /// Portal stage.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Portal stage.", DontShow = false)]
        public string PortalStage;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public string Version;

        /// <summary>
        /// Tags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public string Tags;

        /// <summary>
        /// Do not migrating items.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Do not migrating items.
            Todo(devowner): make it not null.", DontShow = false)]
        public MailboxItemTypes? DisabledMailboxItemTypes;

        /// <summary>
        /// Do not migrating items.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.", DontShow = false)]
        public string DisabledMailboxExtendedItemTypes;

        /// <summary>
        /// Folder filter regular expression.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public string FolderFilter;

        /// <summary>
        /// Item end date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public DateTime ItemEndDate;

        /// <summary>
        /// Item start date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public DateTime ItemStartDate;

        /// <summary>
        /// Max data transfer rate (bytes per unit of time).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer rate (bytes per unit of time).", DontShow = false)]
        public long MaximumDataTransferRate;

        /// <summary>
        /// Max data transfer period (unit of time in milliseconds).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer period (unit of time in milliseconds).", DontShow = false)]
        public long MaximumDataTransferRateDuration;

        /// <summary>
        /// Max item failures.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max item failures.", DontShow = false)]
        public int MaximumItemFailures;

        /// <summary>
        /// Maximum number of retries per erroneous item.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of retries per erroneous item.", DontShow = false)]
        public int MaximumItemRetry;

        /// <summary>
        /// Item retry timeout.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item retry timeout.", DontShow = false)]
        public int ItemRetryTimeout;

        /// <summary>
        /// Max simultaneous migrations.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max simultaneous migrations.", DontShow = false)]
        public int MaximumSimultaneousMigrations;

        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Name.", DontShow = false)]
        public string Name;

        /// <summary>
        /// Purge period (in days).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purge period (in days).", DontShow = false)]
        public int PurgePeriod;

        /// <summary>
        /// Purge notification (in days).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purge notification (in days).", DontShow = false)]
        public int PurgeNotification;

        /// <summary>
        /// Import type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import type.", DontShow = false)]
        public MailboxConnectorTypes ImportType;

        /// <summary>
        /// Provides a way to read and write the import configuration.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Provides a way to read and write the import configuration.", DontShow = false)]
        public ManagementProxy.ManagementService.Configuration ImportConfiguration;

        /// <summary>
        /// Export type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export type.", DontShow = false)]
        public MailboxConnectorTypes ExportType;

        /// <summary>
        /// Provides a way to read and write the export configuration.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Provides a way to read and write the export configuration.", DontShow = false)]
        public ManagementProxy.ManagementService.Configuration ExportConfiguration;

        /// <summary>
        /// Provides a way to read and write the audit log configuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the audit log configuration.", DontShow = false)]
        public SqlAuditLogConfiguration AuditLogConfiguration;

        /// <summary>
        /// Culture. Comes from the import settings.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Culture. Comes from the import settings.", DontShow = false)]
        public string Culture;

        /// <summary>
        /// Flags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flags.", DontShow = false)]
        public MailboxFlags Flags;

        /// <summary>
        /// Processing requirement.
        /// Allows to force migration to happen in our US datacenter for mailboxes attached to the connector.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Processing requirement.
            Allows to force migration to happen in our US datacenter for mailboxes attached to the connector.", DontShow = false)]
        public ProcessingRequirements ProcessingRequirement;

        /// <summary>
        /// Zone requirement.
        /// Specifies in which geographic area migrations must be performed for mailboxes attached to the connector.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Zone requirement.
            Specifies in which geographic area migrations must be performed for mailboxes attached to the connector.", DontShow = false)]
        public ZoneRequirements ZoneRequirement;

        /// <summary>
        /// Advanced options.
        /// Set of key-value pairs set on the connector (usually by the support team) of the form a="b c" d="e" f=g.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Advanced options.
            Set of key-value pairs set on the connector (usually by the support team) of the form a=""b c"" d=""e"" f=g.", DontShow = false)]
        public string AdvancedOptions;

        /// <summary>
        /// Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public bool EndUserCredentialsFormSpecified;

        /// <summary>
        /// Custom end-user message displayed on the form used by end-users to provide their credentials to the system.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom end-user message displayed on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public string EndUserCredentialsFormMessage;

        /// <summary>
        /// Email(s) to notify of migration success.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration success.", DontShow = false)]
        public string AdditionalRecipientsSuccessEmails;

        /// <summary>
        /// Flag specifying if success email is specified.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if success email is specified.", DontShow = false)]
        public bool EmailSuccessSpecified;

        /// <summary>
        /// Custom subject for migration success email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration success email.", DontShow = false)]
        public string EmailSuccessBody;

        /// <summary>
        /// Custom email for migration success.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration success.", DontShow = false)]
        public string EmailSuccessSubject;

        /// <summary>
        /// Email(s) to notify of migration failure.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration failure.", DontShow = false)]
        public string AdditionalRecipientsFailureEmails;

        /// <summary>
        /// Flag specifying if failure email is specified.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public bool EmailFailureSpecified;

        /// <summary>
        /// Custom subject for migration failure email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration failure email.", DontShow = false)]
        public string EmailFailureBody;

        /// <summary>
        /// Custom email for migration failure.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration failure.", DontShow = false)]
        public string EmailFailureSubject;

        /// <summary>
        /// Flag specifying if failure email is specified.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public bool EmailRequestCredentialsSpecified;

        /// <summary>
        /// Custom subject for request credentials email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for request credentials email.", DontShow = false)]
        public string EmailRequestCredentialsBody;

        /// <summary>
        /// Custom email for request credentials.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom email for request credentials.", DontShow = false)]
        public string EmailRequestCredentialsSubject;

        /// <summary>
        /// The project type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The project type.", DontShow = false)]
        public ProjectTypes ProjectType;

        /// <summary>
        /// Maximum number of licenses to consume per mailbox migration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of licenses to consume per mailbox migration.", DontShow = false)]
        public long? MaxLicensesToConsume;

        /// <summary>
        /// Categories.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Categories.", DontShow = false)]
        public string Categories;

        /// <summary>
        /// Audit log type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Audit log type.", DontShow = false)]
        public AuditLogType? AuditLogType;

        /// <summary>
        /// Access token.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Access token.", DontShow = false)]
        public string AccessToken;

        /// <summary>
        /// The mailbox connector synchronization date for Mspc.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The mailbox connector synchronization date for Mspc.", DontShow = false)]
        public DateTime? MspcSynchronizationDate;

        /// <summary>
        /// Organization id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
        public Guid? OrganizationId;

        /// <summary>
        /// Export configuration checksum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export configuration checksum.", DontShow = false)]
        public long ExportConfigurationChecksum;

        /// <summary>
        /// Import configuration checksum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import configuration checksum.", DontShow = false)]
        public long ImportConfigurationChecksum;

        /// <summary>
        /// Selected export endpoint id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Selected export endpoint id.", DontShow = false)]
        public Guid? SelectedExportEndpointId;

        /// <summary>
        /// Selected import endpoint id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Selected import endpoint id.", DontShow = false)]
        public Guid? SelectedImportEndpointId;

        /// <summary>
        /// The hybrid delegate locking option id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid delegate locking option id.", DontShow = false)]
        public HybridDelegateLockType? DelegateLockingOptionId;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Builds the connector from only the parameters the operator actually passed, sends one
        /// create request, and writes the connector the service returns. Each field is copied only
        /// when its name is present in BoundParameters, so a parameter left off the command line
        /// stays at whatever the DTO constructor sets, rather than at the C# default of the field
        /// on this cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // The DTO gathers the bound values first and is turned into the service entity only
            // once, just before the request is built. Every assignment below must therefore happen
            // before CreateInternalObject is called, or it will not reach the service.
            MailboxConnectorDTO input = new MailboxConnectorDTO();

            // BoundParameters is keyed by parameter name. Each string here must match its field
            // name exactly, because a renamed field with a stale string would never be copied and
            // would fail silently.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                input.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                input.IsDeleted = this.IsDeleted;
            }

            // The dates here and below are plain DateTime fields, so an unbound date would read as
            // DateTime.MinValue. The ContainsKey check keeps that value from being sent as if the
            // operator had chosen it.
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                input.CreateDate = this.CreateDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                input.UpdateDate = this.UpdateDate;
            }

            // UserId is mandatory, so PowerShell binds it before InternalProcess runs and this
            // branch is always taken. The check is kept only so that every parameter follows the
            // same pattern.
            if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                input.UserId = this.UserId;
            }

            // ParentConnectorId is nullable, so an operator can bind an explicit $null. That null
            // is copied across as a deliberate value, which is different from leaving the
            // parameter off.
            if (this.MyInvocation.BoundParameters.ContainsKey("ParentConnectorId"))
            {
                input.ParentConnectorId = this.ParentConnectorId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                input.PortalId = this.PortalId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PortalStage"))
            {
                input.PortalStage = this.PortalStage;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                input.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Tags"))
            {
                input.Tags = this.Tags;
            }

            // DisabledMailboxItemTypes is nullable for the same reason. A bound $null is passed to
            // the DTO unchanged.
            if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxItemTypes"))
            {
                input.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxExtendedItemTypes"))
            {
                input.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
            {
                input.FolderFilter = this.FolderFilter;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
            {
                input.ItemEndDate = this.ItemEndDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
            {
                input.ItemStartDate = this.ItemStartDate;
            }

            // The rate is counted in bytes per period, and MaximumDataTransferRateDuration below
            // gives that period in milliseconds. For example, 1048576 with a duration of 1000
            // would cap the transfer at 1 MiB per second. The two values only make sense together,
            // so each is copied on its own only when it was bound.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRate"))
            {
                input.MaximumDataTransferRate = this.MaximumDataTransferRate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRateDuration"))
            {
                input.MaximumDataTransferRateDuration = this.MaximumDataTransferRateDuration;
            }

            // The int limits here and below would be 0 when unbound. Without the ContainsKey
            // check, a 0 would reach the service even though the operator never asked for it.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemFailures"))
            {
                input.MaximumItemFailures = this.MaximumItemFailures;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemRetry"))
            {
                input.MaximumItemRetry = this.MaximumItemRetry;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ItemRetryTimeout"))
            {
                input.ItemRetryTimeout = this.ItemRetryTimeout;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumSimultaneousMigrations"))
            {
                input.MaximumSimultaneousMigrations = this.MaximumSimultaneousMigrations;
            }

            // Name is mandatory like UserId, so this branch is always taken.
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                input.Name = this.Name;
            }

            // Both purge values are in days, as the parameter help says.
            if (this.MyInvocation.BoundParameters.ContainsKey("PurgePeriod"))
            {
                input.PurgePeriod = this.PurgePeriod;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PurgeNotification"))
            {
                input.PurgeNotification = this.PurgeNotification;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ImportType"))
            {
                input.ImportType = this.ImportType;
            }

            // ImportConfiguration and ExportConfiguration are mandatory, so both are always
            // copied. PowerShell does not reject an explicit $null for a reference-type parameter
            // unless it carries a validation attribute, so a null may still get through.
            if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfiguration"))
            {
                input.ImportConfiguration = this.ImportConfiguration;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExportType"))
            {
                input.ExportType = this.ExportType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfiguration"))
            {
                input.ExportConfiguration = this.ExportConfiguration;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogConfiguration"))
            {
                input.AuditLogConfiguration = this.AuditLogConfiguration;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Culture"))
            {
                input.Culture = this.Culture;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Flags"))
            {
                input.Flags = this.Flags;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ProcessingRequirement"))
            {
                input.ProcessingRequirement = this.ProcessingRequirement;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement"))
            {
                input.ZoneRequirement = this.ZoneRequirement;
            }

            // AdvancedOptions is passed through as one raw string of key="value" pairs, with no
            // parsing or checking done by this cmdlet.
            if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
            {
                input.AdvancedOptions = this.AdvancedOptions;
            }

            // The DTO member for this flag ends in "1", unlike the parameter name. The same
            // pairing applies to the three Email*Specified flags below, so renaming either side
            // means updating the assignment here as well.
            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormSpecified"))
            {
                input.EndUserCredentialsFormSpecified1 = this.EndUserCredentialsFormSpecified;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormMessage"))
            {
                input.EndUserCredentialsFormMessage = this.EndUserCredentialsFormMessage;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsSuccessEmails"))
            {
                input.AdditionalRecipientsSuccessEmails = this.AdditionalRecipientsSuccessEmails;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSpecified"))
            {
                // The success flag maps to EmailSuccessSpecified1, following the same naming rule.
                input.EmailSuccessSpecified1 = this.EmailSuccessSpecified;
            }

            // The help text of EmailSuccessBody and EmailSuccessSubject describes the other field.
            // Each value is copied into the DTO member with its own name, so the body goes to the
            // body and the subject goes to the subject.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessBody"))
            {
                input.EmailSuccessBody = this.EmailSuccessBody;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSubject"))
            {
                input.EmailSuccessSubject = this.EmailSuccessSubject;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsFailureEmails"))
            {
                input.AdditionalRecipientsFailureEmails = this.AdditionalRecipientsFailureEmails;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSpecified"))
            {
                // The failure flag maps to EmailFailureSpecified1.
                input.EmailFailureSpecified1 = this.EmailFailureSpecified;
            }

            // Body and subject are copied by name, not by their help text, just as for the success
            // e-mail.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureBody"))
            {
                input.EmailFailureBody = this.EmailFailureBody;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSubject"))
            {
                input.EmailFailureSubject = this.EmailFailureSubject;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSpecified"))
            {
                // The request-credentials flag maps to EmailRequestCredentialsSpecified1.
                input.EmailRequestCredentialsSpecified1 = this.EmailRequestCredentialsSpecified;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsBody"))
            {
                input.EmailRequestCredentialsBody = this.EmailRequestCredentialsBody;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSubject"))
            {
                input.EmailRequestCredentialsSubject = this.EmailRequestCredentialsSubject;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ProjectType"))
            {
                input.ProjectType = this.ProjectType;
            }

            // MaxLicensesToConsume is a nullable long, so a bound $null is sent as null, not as 0.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaxLicensesToConsume"))
            {
                input.MaxLicensesToConsume = this.MaxLicensesToConsume;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Categories"))
            {
                input.Categories = this.Categories;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogType"))
            {
                input.AuditLogType = this.AuditLogType;
            }

            // The access token is passed into the entity just as it was given. Nothing in this
            // cmdlet writes it out except through the entity that the service returns.
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessToken"))
            {
                input.AccessToken = this.AccessToken;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
            {
                input.MspcSynchronizationDate = this.MspcSynchronizationDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                input.OrganizationId = this.OrganizationId;
            }

            // The two checksums are longs and are copied only when bound. This cmdlet never
            // computes them from the configurations.
            if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfigurationChecksum"))
            {
                input.ExportConfigurationChecksum = this.ExportConfigurationChecksum;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfigurationChecksum"))
            {
                input.ImportConfigurationChecksum = this.ImportConfigurationChecksum;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SelectedExportEndpointId"))
            {
                input.SelectedExportEndpointId = this.SelectedExportEndpointId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SelectedImportEndpointId"))
            {
                input.SelectedImportEndpointId = this.SelectedImportEndpointId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DelegateLockingOptionId"))
            {
                input.DelegateLockingOptionId = this.DelegateLockingOptionId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                input.AccessLevel = this.AccessLevel;
            }

            // The request carries the ticket from the base cmdlet and exactly one entity.
            CreateRequest request = new CreateRequest();

            request.Ticket = this.Ticket;
            // CreateInternalObject returns a service-side object that is cast to MailboxConnector.
            // If it were some other type, the cast would throw an InvalidCastException before any
            // request is sent.
            request.Entities = new Entity[] { (MailboxConnector)input.CreateInternalObject() };

            // Single() throws if the response holds zero entities or more than one. That keeps to
            // the one-in, one-out rule of the request. The "as" cast then gives null if the single
            // entity is not a MailboxConnector, so that null is what the DTO constructor receives.
            MailboxConnector output = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as MailboxConnector;
            // The result is wrapped back into a DTO so the caller sees the same shape as the
            // input. The second argument, true, enumerates the object if it is a collection.
            this.WriteObject(new MailboxConnectorDTO(output), true);
        }
    }
}
