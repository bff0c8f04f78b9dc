/*
 * Updates mailbox connectors by applying only the parameters the caller actually supplied onto
 * connector DTOs passed in through the mailboxconnector parameter. InternalProcess replaces that
 * array with the result of CloneObject. For each DTO it copies every parameter whose name appears
 * in MyInvocation.BoundParameters, converts the DTO with CreateInternalObject, and gathers the
 * results into one update request stamped with the inherited Ticket. The entities in the response
 * returned by ExecuteRequest are wrapped back into MailboxConnectorDTO objects and written to the
 * pipeline one by one. Parameters that are left out keep whatever value the DTO already carried.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.ComponentModel;

    using PTM_mc = ManagementProxy.ManagementService;
    using PTMP_DTO = WelsaDex.PowerShell.DTOs.BT;

    /// <summary>
    /// Every optional parameter names no parameter set, so each can be combined with either the
    /// Environment or the Url set. Only mailboxconnector is tied to those sets, and it is mandatory
    /// in both.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_MailboxConnector")]
    [Description("Represents a mailbox connector in MigrationWiz.")]
    public class SetBTMailboxConnector : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Environment")]
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Url")]
        public WelsaDex.PowerShell.DTOs.BT.MailboxConnectorDTO[] mailboxconnector;
                
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id = default(Guid);
        
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted = default(bool);
        
        /// <summary>
        /// Parent connector. Used to create a hierarchy of connectors.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Parent connector. Used to create a hierarchy of connectors.", DontShow = false)]
        public Guid? ParentConnectorId = default(Guid?);
        
        /// <summary>
        /// Portal stage.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Portal stage.", DontShow = false)]
        public string PortalStage = default(string);
        
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public string Version = default(string);
        
        /// <summary>
        /// Tags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public string Tags = default(string);
        
        /// <summary>
        /// Do not migrating items.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.\n            Todo(devuser): make it not null.", DontShow = false)]
        public PTM_mc.MailboxItemTypes? DisabledMailboxItemTypes = default(PTM_mc.MailboxItemTypes?);
        
        /// <summary>
        /// Do not migrating items.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.", DontShow = false)]
        public string DisabledMailboxExtendedItemTypes = default(string);
        
        /// <summary>
        /// Folder filter regular expression.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public string FolderFilter = default(string);
        
        /// <summary>
        /// Item end date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public DateTime ItemEndDate = default(DateTime);
        
        /// <summary>
        /// Item start date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public DateTime ItemStartDate = default(DateTime);
        
        /// <summary>
        /// Max data transfer rate (bytes per unit of time).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer rate (bytes per unit of time).", DontShow = false)]
        public long MaximumDataTransferRate = default(long);
        
        /// <summary>
        /// Max data transfer period (unit of time in milliseconds).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer period (unit of time in milliseconds).", DontShow = false)]
        public long MaximumDataTransferRateDuration = default(long);
        
        /// <summary>
        /// Max item failures.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max item failures.", DontShow = false)]
        public int MaximumItemFailures = default(int);
        
        /// <summary>
        /// Maximum number of retries per erroneous item.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of retries per erroneous item.", DontShow = false)]
        public int MaximumItemRetry = default(int);
        
        /// <summary>
        /// Item retry timeout.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item retry timeout.", DontShow = false)]
        public int ItemRetryTimeout = default(int);
        
        /// <summary>
        /// Max simultaneous migrations.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max simultaneous migrations.", DontShow = false)]
        public int MaximumSimultaneousMigrations = default(int);
        
        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public string Name = default(string);
        
        /// <summary>
        /// Purge period (in days).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purge period (in days).", DontShow = false)]
        public int PurgePeriod = default(int);
        
        /// <summary>
        /// Purge notification (in days).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purge notification (in days).", DontShow = false)]
        public int PurgeNotification = default(int);
        
        /// <summary>
        /// Import type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import type.", DontShow = false)]
        public PTM_mc.MailboxConnectorTypes ImportType = default(PTM_mc.MailboxConnectorTypes);
        
        /// <summary>
        /// Provides a way to read and write the import configuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the import configuration.", DontShow = false)]
        public PTM_mc.Configuration ImportConfiguration = default(PTM_mc.Configuration);
        
        /// <summary>
        /// Export type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export type.", DontShow = false)]
        public PTM_mc.MailboxConnectorTypes ExportType = default(PTM_mc.MailboxConnectorTypes);
        
        /// <summary>
        /// Provides a way to read and write the export configuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the export configuration.", DontShow = false)]
        public PTM_mc.Configuration ExportConfiguration = default(PTM_mc.Configuration);
        
        /// <summary>
        /// Provides a way to read and write the audit log configuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the audit log configuration.", DontShow = false)]
        public PTM_mc.SqlAuditLogConfiguration AuditLogConfiguration = default(PTM_mc.SqlAuditLogConfiguration);
        
        /// <summary>
        /// Culture. Comes from the import settings.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Culture. Comes from the import settings.", DontShow = false)]
        public string Culture = default(string);
        
        /// <summary>
        /// Flags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flags.", DontShow = false)]
        public PTM_mc.MailboxFlags Flags = default(PTM_mc.MailboxFlags);
        
        /// <summary>
        /// Processing requirement.
        /// 
        ///             Allows to force migration to happen in our US datacenter for mailboxes attached to the connector.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Processing requirement.\n            Allows to force migration to happen in our US datacenter for mailboxes attached to the connector.", DontShow = false)]
        public PTM_mc.ProcessingRequirements ProcessingRequirement = default(PTM_mc.ProcessingRequirements);
        
        /// <summary>
        /// Zone requirement.
        /// 
        ///             Specifies in which geographic area migrations must be performed for mailboxes attached to the connector.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Zone requirement.\n            Specifies in which geographic area migrations must be performed for mailboxes attached to the connector.", DontShow = false)]
        public PTM_mc.ZoneRequirements ZoneRequirement = default(PTM_mc.ZoneRequirements);
        
        /// <summary>
        /// Advanced options.
        /// 
        ///             Set of key-value pairs set on the connector (usually by the support team) of the form a="b c" d="e" f=g.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Advanced options.\n            Set of key-value pairs set on the connector (usually by the support team) of the form a=\"b c\" d=\"e\" f=g.", DontShow = false)]
        public string AdvancedOptions = default(string);
        
        /// <summary>
        /// Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public bool EndUserCredentialsFormSpecified = default(bool);
        
        /// <summary>
        /// Custom end-user message displayed on the form used by end-users to provide their credentials to the system.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom end-user message displayed on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public string EndUserCredentialsFormMessage = default(string);
        
        /// <summary>
        /// Email(s) to notify of migration success.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration success.", DontShow = false)]
        public string AdditionalRecipientsSuccessEmails = default(string);
        
        /// <summary>
        /// Flag specifying if success email is specified.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if success email is specified.", DontShow = false)]
        public bool EmailSuccessSpecified = default(bool);
        
        /// <summary>
        /// Custom subject for migration success email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration success email.", DontShow = false)]
        public string EmailSuccessBody = default(string);
        
        /// <summary>
        /// Custom email for migration success.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration success.", DontShow = false)]
        public string EmailSuccessSubject = default(string);
        
        /// <summary>
        /// Email(s) to notify of migration failure.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration failure.", DontShow = false)]
        public string AdditionalRecipientsFailureEmails = default(string);
        
        /// <summary>
        /// Flag specifying if failure email is specified.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public bool EmailFailureSpecified = default(bool);
        
        /// <summary>
        /// Custom subject for migration failure email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration failure email.", DontShow = false)]
        public string EmailFailureBody = default(string);
        
        /// <summary>
        /// Custom email for migration failure.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration failure.", DontShow = false)]
        public string EmailFailureSubject = default(string);

        /// <summary>
        /// Flag specifying if failure email is specified.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public bool EmailRequestCredentialsSpecified = default(bool);

        /// <summary>
        /// Custom subject for request credentials email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for request credentials email.", DontShow = false)]
        public string EmailRequestCredentialsBody = default(string);

        /// <summary>
        /// Custom email for request credentials.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Custom email for request credentials.", DontShow = false)]
        public string EmailRequestCredentialsSubject = default(string);
        
        /// <summary>
        /// Maximum number of licenses to consume per mailbox migration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of licenses to consume per mailbox migration.", DontShow = false)]
        public long? MaxLicensesToConsume = default(long?);
        
        /// <summary>
        /// Categories.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Categories.", DontShow = false)]
        public string Categories = default(string);
        
        /// <summary>
        /// Audit log type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Audit log type.", DontShow = false)]
        public PTM_mc.AuditLogType? AuditLogType = default(PTM_mc.AuditLogType?);
        
        /// <summary>
        /// The mailbox connector synchronization date for Mspc.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The mailbox connector synchronization date for Mspc.", DontShow = false)]
        public DateTime? MspcSynchronizationDate = default(DateTime?);
        
        /// <summary>
        /// Organization id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
        public Guid? OrganizationId = default(Guid?);
        
        /// <summary>
        /// Export configuration checksum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export configuration checksum.", DontShow = false)]
        public long ExportConfigurationChecksum = default(long);
        
        /// <summary>
        /// Import configuration checksum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import configuration checksum.", DontShow = false)]
        public long ImportConfigurationChecksum = default(long);
        
        /// <summary>
        /// Selected export endpoint id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Selected export endpoint id.", DontShow = false)]
        public Guid? SelectedExportEndpointId = default(Guid?);
        
        /// <summary>
        /// Selected import endpoint id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Selected import endpoint id.", DontShow = false)]
        public Guid? SelectedImportEndpointId = default(Guid?);
        
        /// <summary>
        /// The hybrid delegate locking option id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid delegate locking option id.", DontShow = false)]
        public PTM_mc.HybridDelegateLockType? DelegateLockingOptionId = default(PTM_mc.HybridDelegateLockType?);
        
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public PTM_mc.AccessLevel AccessLevel = default(PTM_mc.AccessLevel);

        /// <summary>
        /// A property is overwritten only when its parameter key is present in BoundParameters.
        /// That dictionary records what was bound, not what differs from the field's default. For
        /// example, passing -MaximumItemFailures 0 sets the property to 0 even though 0 is the
        /// field's default, while omitting the parameter leaves the DTO's own value untouched.
        /// </summary>
        protected override void InternalProcess()
        {
            // The field is reassigned before any property is set, so the loop below edits the
            // elements of whatever CloneObject returns. The converted entities come from that
            // returned array.
            this.mailboxconnector = WelsaDex.LinqUtils.CloneObject<PTMP_DTO.MailboxConnectorDTO[]>(this.mailboxconnector);

            // Holds one converted MailboxConnector per input DTO, in input order. Each is produced
            // by CreateInternalObject and cast, and the cast throws InvalidCastException if the
            // result is not a MailboxConnector.
            var convertedEntities = new List<PTM_mc.MailboxConnector>();
// Every check in this loop reads the same BoundParameters dictionary, so the set of overridden
// properties is identical for every DTO in the array. Only the untouched properties can differ
// between entities.
foreach (var entity in this.mailboxconnector)
            {
                // Set specified values
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    // When -Id is passed, every DTO in the array gets that same Guid, whatever ids
                    // they carried before. With three DTOs in the array and one -Id, all three end
                    // up with that one id.
                    entity.Id = this.Id;
                }

                // Each key string must match its field name. If a field is renamed without
                // updating its string here, the parameter is still accepted but never applied.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    // IsDeleted is a plain bool rather than a switch, so it is given as -IsDeleted
                    // $true or -IsDeleted $false. Either value counts as bound.
                    entity.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ParentConnectorId"))
                {
                    // ParentConnectorId is a nullable Guid, so passing $null binds the key and
                    // writes null onto the DTO. That differs from leaving the parameter out.
                    entity.ParentConnectorId = this.ParentConnectorId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PortalStage"))
                {
                    // PortalStage, Version and Tags are strings copied verbatim. A bound value
                    // replaces the DTO's whole string rather than being appended to it.
                    entity.PortalStage = this.PortalStage;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    entity.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Tags"))
                {
                    entity.Tags = this.Tags;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxItemTypes"))
                {
                    // DisabledMailboxItemTypes is a nullable enum. An explicit $null is written
                    // through as null, while omitting the parameter keeps the DTO's current value.
                    entity.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxExtendedItemTypes"))
                {
                    // DisabledMailboxExtendedItemTypes is a plain string, unlike the nullable enum
                    // above it, so it takes free text rather than enum names.
                    entity.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
                {
                    // Per its help text, FolderFilter holds the text of a regular expression. It
                    // is not compiled or tested here, so the pattern reaches the request exactly
                    // as typed.
                    entity.FolderFilter = this.FolderFilter;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
                {
                    // ItemEndDate and ItemStartDate are non-nullable DateTime values, so once
                    // bound a date is always written. Neither one can be set to null from this
                    // cmdlet.
                    entity.ItemEndDate = this.ItemEndDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
                {
                    entity.ItemStartDate = this.ItemStartDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRate"))
                {
                    // Per the help texts, the rate is bytes per period and the duration is that
                    // period in milliseconds. For example, 1048576 with 1000 means 1048576 bytes
                    // (1 MiB) in each 1000 ms window. The two are copied independently, so passing
                    // only one leaves the other as the DTO had it.
                    entity.MaximumDataTransferRate = this.MaximumDataTransferRate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRateDuration"))
                {
                    entity.MaximumDataTransferRateDuration = this.MaximumDataTransferRateDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemFailures"))
                {
                    // The integer limits from here through MaximumSimultaneousMigrations are
                    // copied as given, with no range check in this cmdlet, so a negative value
                    // reaches the request unchanged.
                    entity.MaximumItemFailures = this.MaximumItemFailures;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemRetry"))
                {
                    entity.MaximumItemRetry = this.MaximumItemRetry;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ItemRetryTimeout"))
                {
                    // ItemRetryTimeout has no unit in its help text, and the number is copied
                    // exactly as given.
                    entity.ItemRetryTimeout = this.ItemRetryTimeout;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumSimultaneousMigrations"))
                {
                    entity.MaximumSimultaneousMigrations = this.MaximumSimultaneousMigrations;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    // Name is copied to every DTO in the array, so updating several connectors
                    // with one -Name gives them all the same name.
                    entity.Name = this.Name;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PurgePeriod"))
                {
                    // Per their help texts, PurgePeriod and PurgeNotification are both in days.
                    // Each is set independently of the other.
                    entity.PurgePeriod = this.PurgePeriod;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PurgeNotification"))
                {
                    entity.PurgeNotification = this.PurgeNotification;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportType"))
                {
                    // ImportType and ImportConfiguration are separate parameters. Changing the
                    // type alone leaves the configuration already on the DTO in place.
                    entity.ImportType = this.ImportType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfiguration"))
                {
                    // The same ImportConfiguration value is assigned to every DTO in the array,
                    // rather than a separate value per entity.
                    entity.ImportConfiguration = this.ImportConfiguration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportType"))
                {
                    entity.ExportType = this.ExportType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfiguration"))
                {
                    // Same pattern as the import pair: ExportConfiguration is assigned as given to
                    // each DTO, independent of ExportType.
                    entity.ExportConfiguration = this.ExportConfiguration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogConfiguration"))
                {
                    // AuditLogConfiguration is set on its own. The related AuditLogType further
                    // down is a separate, nullable parameter with its own key.
                    entity.AuditLogConfiguration = this.AuditLogConfiguration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Culture"))
                {
                    // Culture replaces the DTO's culture string directly. The help text says it
                    // comes from the import settings, but nothing here derives it from
                    // ImportConfiguration.
                    entity.Culture = this.Culture;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Flags"))
                {
                    // Flags, ProcessingRequirement, ZoneRequirement and AccessLevel are
                    // non-nullable enums, so when bound they always write a concrete value.
                    // Leaving them out is the only way to keep the DTO's value.
                    entity.Flags = this.Flags;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ProcessingRequirement"))
                {
                    entity.ProcessingRequirement = this.ProcessingRequirement;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement"))
                {
                    // ZoneRequirement is copied independently of ProcessingRequirement, so passing
                    // one does not adjust the other.
                    entity.ZoneRequirement = this.ZoneRequirement;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
                {
                    // AdvancedOptions is passed through as one string, in the key=value form its
                    // help text describes. No parsing or validation happens here.
                    entity.AdvancedOptions = this.AdvancedOptions;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormSpecified"))
                {
                    // The parameter is written to the DTO property
                    // EndUserCredentialsFormSpecified1, not to one bearing the parameter's own
                    // name. The three Email*Specified flags below follow the same suffixed naming.
                    entity.EndUserCredentialsFormSpecified1 = this.EndUserCredentialsFormSpecified;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormMessage"))
                {
                    // The form message is stored even when EndUserCredentialsFormSpecified is not
                    // passed, because the flag and the text are separate keys.
                    entity.EndUserCredentialsFormMessage = this.EndUserCredentialsFormMessage;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsSuccessEmails"))
                {
                    // Recipient lists are plain strings copied verbatim. This cmdlet does not
                    // split or check the addresses.
                    entity.AdditionalRecipientsSuccessEmails = this.AdditionalRecipientsSuccessEmails;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSpecified"))
                {
                    // Like the form flag, EmailSuccessSpecified lands in EmailSuccessSpecified1.
                    // It is copied independently of the body and subject, so turning the flag on
                    // does not require passing either text.
                    entity.EmailSuccessSpecified1 = this.EmailSuccessSpecified;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessBody"))
                {
                    // EmailSuccessBody and EmailSuccessSubject each go to the property of the same
                    // name, each under its own key.
                    entity.EmailSuccessBody = this.EmailSuccessBody;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSubject"))
                {
                    entity.EmailSuccessSubject = this.EmailSuccessSubject;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsFailureEmails"))
                {
                    entity.AdditionalRecipientsFailureEmails = this.AdditionalRecipientsFailureEmails;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSpecified"))
                {
                    // EmailFailureSpecified is stored in EmailFailureSpecified1. Setting it does
                    // not touch the failure recipients, body or subject.
                    entity.EmailFailureSpecified1 = this.EmailFailureSpecified;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureBody"))
                {
                    entity.EmailFailureBody = this.EmailFailureBody;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSubject"))
                {
                    entity.EmailFailureSubject = this.EmailFailureSubject;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSpecified"))
                {
                    // EmailRequestCredentialsSpecified goes to EmailRequestCredentialsSpecified1,
                    // following the suffixed pattern of the other flags.
                    entity.EmailRequestCredentialsSpecified1 = this.EmailRequestCredentialsSpecified;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsBody"))
                {
                    entity.EmailRequestCredentialsBody = this.EmailRequestCredentialsBody;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSubject"))
                {
                    entity.EmailRequestCredentialsSubject = this.EmailRequestCredentialsSubject;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MaxLicensesToConsume"))
                {
                    // MaxLicensesToConsume is a nullable long, so an explicit $null writes null
                    // while a number such as 2 writes 2.
                    entity.MaxLicensesToConsume = this.MaxLicensesToConsume;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Categories"))
                {
                    // Categories is a single string copied as given, with no splitting into
                    // separate categories here.
                    entity.Categories = this.Categories;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogType"))
                {
                    entity.AuditLogType = this.AuditLogType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
                {
                    // MspcSynchronizationDate is nullable, like OrganizationId and the selected
                    // endpoint ids below. An explicit $null is written through, while omitting the
                    // parameter keeps the DTO's value.
                    entity.MspcSynchronizationDate = this.MspcSynchronizationDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    // OrganizationId is nullable, so $null writes null onto each DTO instead of
                    // being ignored.
                    entity.OrganizationId = this.OrganizationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfigurationChecksum"))
                {
                    // Both checksums are non-nullable longs copied as given. They are not
                    // recomputed from the configurations set earlier in this loop.
                    entity.ExportConfigurationChecksum = this.ExportConfigurationChecksum;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfigurationChecksum"))
                {
                    entity.ImportConfigurationChecksum = this.ImportConfigurationChecksum;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SelectedExportEndpointId"))
                {
                    // SelectedExportEndpointId and SelectedImportEndpointId are independent
                    // nullable Guids, so each can be set or cleared without the other.
                    entity.SelectedExportEndpointId = this.SelectedExportEndpointId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SelectedImportEndpointId"))
                {
                    entity.SelectedImportEndpointId = this.SelectedImportEndpointId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateLockingOptionId"))
                {
                    // DelegateLockingOptionId is a nullable HybridDelegateLockType, so it can be
                    // set to null explicitly.
                    entity.DelegateLockingOptionId = this.DelegateLockingOptionId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    // AccessLevel is applied last, but order does not matter here. Each block
                    // writes a different property, so no block's result depends on another's.
                    entity.AccessLevel = this.AccessLevel;
                }

                // Add it to the list
                convertedEntities.Add((PTM_mc.MailboxConnector)entity.CreateInternalObject());
                }

            // Create the request object
            var request = new PTM_mc.UpdateRequest();

            {
                // Ticket comes from the base cmdlet and is copied once onto the request. The
                // braces only scope the assignment.
                request.Ticket = this.Ticket;
            }


            // Add the entities
            PTM_mc.UpdateRequest localRequest = request;
            {
                // localRequest refers to the same object as request, so the entities assigned here
                // are the ones sent below.
                localRequest.Entities = convertedEntities.ToArray();
            }

            // Execute the request
            PTM_mc.UpdateResponse response = (PTM_mc.UpdateResponse)(this.ExecuteRequest(request));

            // Prepare the output
            var output = new List<PTMP_DTO.MailboxConnectorDTO>();

            // The output is built from response.Entities, not from the DTOs sent, so it reflects
            // what ExecuteRequest returned. The explicit element type makes foreach cast each
            // entity, throwing InvalidCastException on any other type.
            foreach (PTM_mc.MailboxConnector entity in response.Entities)
            {
                // Each returned entity is wrapped in a new MailboxConnectorDTO through its
                // constructor. That is the same type the mailboxconnector parameter accepts from
                // the pipeline.
                output.Add(new PTMP_DTO.MailboxConnectorDTO(entity));
            }

            // Passing true enumerates the array, so each DTO is written as a separate pipeline
            // object instead of as one array object.
            this.WriteObject(output.ToArray(), true);
        }
    }
}
