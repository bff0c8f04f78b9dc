// DO NOT MODIFY THE CONTENTS OF THIS FILE DIRECTLY. THIS IS A GENERATED FILE.
// THIS FILE SHOULD ONLY BE MODIFIED BY MODIFYING CODE TEMPLATES USED BY CODE
// GENERATORS AND RE-RUNNING THE CODE GENERATION TOOL.

namespace WelsaDex.PowerShell.DTOs.BT
{
    using System;
    using WelsaDex.PowerShellCore;
    using ManagementProxy.ManagementService;

    #region MailboxConnectorSummaryDTO

    /// <summary>
    /// The MailboxConnectorSummaryDTO class represents a mailbox connector summary which contains export stats from the SQLMigrationLog table.
    /// </summary>
    public class MailboxConnectorSummaryDTO : EntityDTO
    {
        #region MigrationCSV upload data

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table.
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table that are marked with 'NotMigrated' (0) status.
        /// </summary>
        public int NotMigrated { get; set; }

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table that are marked with 'Processing' (1) status.
        /// </summary>
        public int Processing { get; set; }

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table that are marked with 'Completed' (2) status.
        /// </summary>
        public int Completed { get; set; }

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table that are marked with 'Failed' (3) status.
        /// </summary>
        public int Failed { get; set; }

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table that are marked with 'Stopped' (4) status.
        /// </summary>
        public int Stopped { get; set; }

        /// <summary>
        /// Gets or sets the total number of entries in SQLMigrationLog table that are marked with 'WaitingForEndUser' (5) status.
        /// </summary>
        public int WaitingForEndUser { get; set; }

        /// <summary>
        /// Gets or sets the lastUsedDate of the mailbox connector.
        /// </summary>
        public System.DateTime LastUsedDate { get; set; }

        /// <summary>
        /// Gets or sets the number of child connectors for this parent connector
        /// </summary>
        public int ChildConnectorsCount { get; set; }

        /// <summary>
        /// Gets or sets the Order.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the TenantCountryCode.
        /// </summary>
        public string TenantCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the AutomaticallyDetectedDestinationTenantZone.
        /// </summary>
        public Nullable<ManagementProxy.ManagementService.ZoneRequirements> AutomaticallyDetectedDestinationTenantZone { get; set; }

        /// <summary>
        /// Gets or sets the ServerZoneRequirementsName.
        /// </summary>
        public string ServerZoneRequirementsName { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the CreateDate.
        /// </summary>
        public System.DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or sets the UpdateDate.
        /// </summary>
        public System.DateTime UpdateDate { get; set; }

        /// <summary>
        /// Gets or sets the UserId.
        /// </summary>
        public System.Guid UserId { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the ParentConnectorId.
        /// </summary>
        public System.Nullable<System.Guid> ParentConnectorId { get; set; }

        /// <summary>
        /// Gets or sets the PortalId.
        /// </summary>
        public System.Guid PortalId { get; set; }

        /// <summary>
        /// Gets or sets the PortalStage.
        /// </summary>
        public string PortalStage { get; set; }

        /// <summary>
        /// Gets or sets the Version.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the Tags.
        /// </summary>
        public string Tags { get; set; }

        /// <summary>
        /// Gets or sets the DisabledMailboxItemTypes.
        /// </summary>
        public System.Nullable<ManagementProxy.ManagementService.MailboxItemTypes> DisabledMailboxItemTypes { get; set; }

        /// <summary>
        /// Gets or sets the DisabledMailboxExtendedItemTypes.
        /// </summary>
        public string DisabledMailboxExtendedItemTypes { get; set; }

        /// <summary>
        /// Gets or sets the FolderFilter.
        /// </summary>
        public string FolderFilter { get; set; }

        /// <summary>
        /// Gets or sets the ItemEndDate.
        /// </summary>
        public System.DateTime ItemEndDate { get; set; } = System.DateTime.Parse("12/31/9999 11:59:59 PM", System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets or sets the ItemStartDate.
        /// </summary>
        public System.DateTime ItemStartDate { get; set; }

        /// <summary>
        /// Gets or sets the MaximumDataTransferRate.
        /// </summary>
        public long MaximumDataTransferRate { get; set; } = 9223372036854775807;

        /// <summary>
        /// Gets or sets the MaximumDataTransferRateDuration.
        /// </summary>
        public long MaximumDataTransferRateDuration { get; set; } = 600000;

        /// <summary>
        /// Gets or sets the MaximumItemFailures.
        /// </summary>
        public int MaximumItemFailures { get; set; } = 100;

        /// <summary>
        /// Gets or sets the MaximumItemRetry.
        /// </summary>
        public int MaximumItemRetry { get; set; } = 1;

        /// <summary>
        /// Gets or sets the ItemRetryTimeout.
        /// </summary>
        public int ItemRetryTimeout { get; set; } = 60;

        /// <summary>
        /// Gets or sets the MaximumSimultaneousMigrations.
        /// </summary>
        public int MaximumSimultaneousMigrations { get; set; } = 100;

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the PurgePeriod.
        /// </summary>
        public int PurgePeriod { get; set; } = 180;

        /// <summary>
        /// Gets or sets the PurgeNotification.
        /// </summary>
        public int PurgeNotification { get; set; } = 7;

        /// <summary>
        /// Gets or sets the ImportType.
        /// </summary>
        public ManagementProxy.ManagementService.MailboxConnectorTypes ImportType { get; set; }

        /// <summary>
        /// Gets or sets the ImportConfiguration.
        /// </summary>
        public ManagementProxy.ManagementService.Configuration ImportConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the ExportType.
        /// </summary>
        public ManagementProxy.ManagementService.MailboxConnectorTypes ExportType { get; set; }

        /// <summary>
        /// Gets or sets the ExportConfiguration.
        /// </summary>
        public ManagementProxy.ManagementService.Configuration ExportConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the AuditLogConfiguration.
        /// </summary>
        public ManagementProxy.ManagementService.SqlAuditLogConfiguration AuditLogConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the Culture.
        /// </summary>
        public string Culture { get; set; } = "";

        /// <summary>
        /// Gets or sets the Flags.
        /// </summary>
        public ManagementProxy.ManagementService.MailboxFlags Flags { get; set; }

        /// <summary>
        /// Gets or sets the ProcessingRequirement.
        /// </summary>
        public ManagementProxy.ManagementService.ProcessingRequirements ProcessingRequirement { get; set; }

        /// <summary>
        /// Gets or sets the ZoneRequirement.
        /// </summary>
        public ManagementProxy.ManagementService.ZoneRequirements ZoneRequirement { get; set; }

        /// <summary>
        /// Gets or sets the AdvancedOptions.
        /// </summary>
        public string AdvancedOptions { get; set; }

        /// <summary>
        /// Gets or sets the EndUserCredentialsFormSpecified1.
        /// </summary>
        public bool EndUserCredentialsFormSpecified1 { get; set; }

        /// <summary>
        /// Gets or sets the EndUserCredentialsFormMessage.
        /// </summary>
        public string EndUserCredentialsFormMessage { get; set; }

        /// <summary>
        /// Gets or sets the AdditionalRecipientsSuccessEmails.
        /// </summary>
        public string AdditionalRecipientsSuccessEmails { get; set; }

        /// <summary>
        /// Gets or sets the EmailSuccessSpecified1.
        /// </summary>
        public bool EmailSuccessSpecified1 { get; set; }

        /// <summary>
        /// Gets or sets the EmailSuccessBody.
        /// </summary>
        public string EmailSuccessBody { get; set; }

        /// <summary>
        /// Gets or sets the EmailSuccessSubject.
        /// </summary>
        public string EmailSuccessSubject { get; set; }

        /// <summary>
        /// Gets or sets the AdditionalRecipientsFailureEmails.
        /// </summary>
        public string AdditionalRecipientsFailureEmails { get; set; }

        /// <summary>
        /// Gets or sets the EmailFailureSpecified1.
        /// </summary>
        public bool EmailFailureSpecified1 { get; set; }

        /// <summary>
        /// Gets or sets the EmailFailureBody.
        /// </summary>
        public string EmailFailureBody { get; set; }

        /// <summary>
        /// Gets or sets the EmailFailureSubject.
        /// </summary>
        public string EmailFailureSubject { get; set; }

        /// <summary>
        /// Gets or sets the EmailRequestCredentialsSpecified1.
        /// </summary>
        public bool EmailRequestCredentialsSpecified1 { get; set; }

        /// <summary>
        /// Gets or sets the EmailRequestCredentialsBody.
        /// </summary>
        public string EmailRequestCredentialsBody { get; set; }

        /// <summary>
        /// Gets or sets the EmailRequestCredentialsSubject.
        /// </summary>
        public string EmailRequestCredentialsSubject { get; set; }

        /// <summary>
        /// Gets or sets the ProjectType.
        /// </summary>
        public ManagementProxy.ManagementService.ProjectTypes ProjectType { get; set; } = ProjectTypes.Email;

        /// <summary>
        /// Gets or sets the MaxLicensesToConsume.
        /// </summary>
        public long? MaxLicensesToConsume { get; set; } = 1;

        /// <summary>
        /// Gets or sets the Categories.
        /// </summary>
        public string Categories { get; set; }

        /// <summary>
        /// Gets or sets the AuditLogType.
        /// </summary>
        public Nullable<ManagementProxy.ManagementService.AuditLogType> AuditLogType { get; set; }

        /// <summary>
        /// Gets or sets the AccessToken.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Gets or sets the MspcSynchronizationDate.
        /// </summary>
        public System.Nullable<System.DateTime> MspcSynchronizationDate { get; set; }

        /// <summary>
        /// Gets or sets the OrganizationId.
        /// </summary>
        public System.Nullable<System.Guid> OrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the ExportConfigurationChecksum.
        /// </summary>
        public long ExportConfigurationChecksum { get; set; }

        /// <summary>
        /// Gets or sets the ImportConfigurationChecksum.
        /// </summary>
        public long ImportConfigurationChecksum { get; set; }

        /// <summary>
        /// Gets or sets the SelectedExportEndpointId.
        /// </summary>
        public System.Nullable<System.Guid> SelectedExportEndpointId { get; set; }

        /// <summary>
        /// Gets or sets the SelectedImportEndpointId.
        /// </summary>
        public System.Nullable<System.Guid> SelectedImportEndpointId { get; set; }

        /// <summary>
        /// Gets or sets the DelegateLockingOptionId.
        /// </summary>
        public Nullable<ManagementProxy.ManagementService.HybridDelegateLockType> DelegateLockingOptionId { get; set; }

        /// <summary>
        /// Gets or sets the AccessLevel.
        /// </summary>
        public ManagementProxy.ManagementService.AccessLevel AccessLevel { get; set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MailboxConnectorSummaryDTO"/> class.
        /// </summary>
        public MailboxConnectorSummaryDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MailboxConnectorSummaryDTO"/> class.
        /// </summary>
        /// <param name="mailboxConnectorSummary">mailboxConnectorSummary</param>
        public MailboxConnectorSummaryDTO(MailboxConnectorSummary mailboxConnectorSummary)
        {
            // The null check runs before anything is read, so a null summary fails before any
            // field is copied. After that, each of the summary counters and every connector
            // setting is copied as is. None of the property initializers below (ItemEndDate,
            // MaximumDataTransferRate, MaximumItemFailures, PurgePeriod, ProjectType,
            // MaxLicensesToConsume and the rest) survive this path. They only apply to a DTO built
            // with the parameterless constructor.
            Errors.AssertNotNull(mailboxConnectorSummary);
            // Total and the six status counters are taken as the service reports them. Nothing
            // here checks that NotMigrated through WaitingForEndUser add up to Total, and none of
            // them is recomputed locally.
            this.Total = mailboxConnectorSummary.Total;
            this.NotMigrated = mailboxConnectorSummary.NotMigrated;
            this.Processing = mailboxConnectorSummary.Processing;
            this.Completed = mailboxConnectorSummary.Completed;
            this.Failed = mailboxConnectorSummary.Failed;
            this.Stopped = mailboxConnectorSummary.Stopped;
            this.WaitingForEndUser = mailboxConnectorSummary.WaitingForEndUser;
            this.LastUsedDate = mailboxConnectorSummary.LastUsedDate;
            this.ChildConnectorsCount = mailboxConnectorSummary.ChildConnectorsCount;
            this.Order = mailboxConnectorSummary.Order;
            this.TenantCountryCode = mailboxConnectorSummary.TenantCountryCode;
            // AutomaticallyDetectedDestinationTenantZone is nullable and is copied with its null
            // state kept, so an undetected zone stays null rather than becoming the first
            // ZoneRequirements value.
            this.AutomaticallyDetectedDestinationTenantZone = mailboxConnectorSummary.AutomaticallyDetectedDestinationTenantZone;
            this.ServerZoneRequirementsName = mailboxConnectorSummary.ServerZoneRequirementsName;
            this.Id = mailboxConnectorSummary.Id;
            this.IsDeleted = mailboxConnectorSummary.IsDeleted;
            this.CreateDate = mailboxConnectorSummary.CreateDate;
            this.UpdateDate = mailboxConnectorSummary.UpdateDate;
            this.UserId = mailboxConnectorSummary.UserId;
            // ParentConnectorId, DisabledMailboxItemTypes, AuditLogType, MspcSynchronizationDate,
            // OrganizationId, the selected endpoint ids and DelegateLockingOptionId are all
            // nullable. Each is copied with null preserved, so "not set" survives the round trip
            // instead of turning into a default value.
            this.ParentConnectorId = mailboxConnectorSummary.ParentConnectorId;
            this.PortalId = mailboxConnectorSummary.PortalId;
            this.PortalStage = mailboxConnectorSummary.PortalStage;
            this.Version = mailboxConnectorSummary.Version;
            this.Tags = mailboxConnectorSummary.Tags;
            this.DisabledMailboxItemTypes = mailboxConnectorSummary.DisabledMailboxItemTypes;
            this.DisabledMailboxExtendedItemTypes = mailboxConnectorSummary.DisabledMailboxExtendedItemTypes;
            this.FolderFilter = mailboxConnectorSummary.FolderFilter;
            // ItemEndDate and ItemStartDate come straight from the service. The end-date
            // initializer is parsed with the invariant culture's date format, and its value is
            // then overwritten here.
            this.ItemEndDate = mailboxConnectorSummary.ItemEndDate;
            this.ItemStartDate = mailboxConnectorSummary.ItemStartDate;
            // MaximumDataTransferRate defaults to long.MaxValue (9223372036854775807) when unset
            // locally. Any arithmetic on that default overflows, so code that adds to or
            // multiplies this value must check for it first.
            this.MaximumDataTransferRate = mailboxConnectorSummary.MaximumDataTransferRate;
            this.MaximumDataTransferRateDuration = mailboxConnectorSummary.MaximumDataTransferRateDuration;
            this.MaximumItemFailures = mailboxConnectorSummary.MaximumItemFailures;
            this.MaximumItemRetry = mailboxConnectorSummary.MaximumItemRetry;
            this.ItemRetryTimeout = mailboxConnectorSummary.ItemRetryTimeout;
            this.MaximumSimultaneousMigrations = mailboxConnectorSummary.MaximumSimultaneousMigrations;
            this.Name = mailboxConnectorSummary.Name;
            this.PurgePeriod = mailboxConnectorSummary.PurgePeriod;
            this.PurgeNotification = mailboxConnectorSummary.PurgeNotification;
            this.ImportType = mailboxConnectorSummary.ImportType;
            // ImportConfiguration, ExportConfiguration and AuditLogConfiguration are reference
            // types and are assigned by reference. Editing them through this DTO also changes the
            // source summary object.
            this.ImportConfiguration = mailboxConnectorSummary.ImportConfiguration;
            this.ExportType = mailboxConnectorSummary.ExportType;
            this.ExportConfiguration = mailboxConnectorSummary.ExportConfiguration;
            this.AuditLogConfiguration = mailboxConnectorSummary.AuditLogConfiguration;
            this.Culture = mailboxConnectorSummary.Culture;
            this.Flags = mailboxConnectorSummary.Flags;
            this.ProcessingRequirement = mailboxConnectorSummary.ProcessingRequirement;
            this.ZoneRequirement = mailboxConnectorSummary.ZoneRequirement;
            this.AdvancedOptions = mailboxConnectorSummary.AdvancedOptions;
            this.EndUserCredentialsFormSpecified1 = mailboxConnectorSummary.EndUserCredentialsFormSpecified1;
            this.EndUserCredentialsFormMessage = mailboxConnectorSummary.EndUserCredentialsFormMessage;
            this.AdditionalRecipientsSuccessEmails = mailboxConnectorSummary.AdditionalRecipientsSuccessEmails;
            this.EmailSuccessSpecified1 = mailboxConnectorSummary.EmailSuccessSpecified1;
            this.EmailSuccessBody = mailboxConnectorSummary.EmailSuccessBody;
            this.EmailSuccessSubject = mailboxConnectorSummary.EmailSuccessSubject;
            this.AdditionalRecipientsFailureEmails = mailboxConnectorSummary.AdditionalRecipientsFailureEmails;
            this.EmailFailureSpecified1 = mailboxConnectorSummary.EmailFailureSpecified1;
            this.EmailFailureBody = mailboxConnectorSummary.EmailFailureBody;
            this.EmailFailureSubject = mailboxConnectorSummary.EmailFailureSubject;
            this.EmailRequestCredentialsSpecified1 = mailboxConnectorSummary.EmailRequestCredentialsSpecified1;
            this.EmailRequestCredentialsBody = mailboxConnectorSummary.EmailRequestCredentialsBody;
            this.EmailRequestCredentialsSubject = mailboxConnectorSummary.EmailRequestCredentialsSubject;
            this.ProjectType = mailboxConnectorSummary.ProjectType;
            // MaxLicensesToConsume is a nullable long. A null from the service replaces the local
            // default of 1 and stays null here.
            this.MaxLicensesToConsume = mailboxConnectorSummary.MaxLicensesToConsume;
            this.Categories = mailboxConnectorSummary.Categories;
            this.AuditLogType = mailboxConnectorSummary.AuditLogType;
            // AccessToken is copied verbatim in both directions alongside the other settings.
            // Anything that prints or serializes this DTO carries the token with it.
            this.AccessToken = mailboxConnectorSummary.AccessToken;
            this.MspcSynchronizationDate = mailboxConnectorSummary.MspcSynchronizationDate;
            this.OrganizationId = mailboxConnectorSummary.OrganizationId;
            // The two configuration checksums are carried as plain values. They are not recomputed
            // when ImportConfiguration or ExportConfiguration changes on this DTO.
            this.ExportConfigurationChecksum = mailboxConnectorSummary.ExportConfigurationChecksum;
            this.ImportConfigurationChecksum = mailboxConnectorSummary.ImportConfigurationChecksum;
            this.SelectedExportEndpointId = mailboxConnectorSummary.SelectedExportEndpointId;
            this.SelectedImportEndpointId = mailboxConnectorSummary.SelectedImportEndpointId;
            this.DelegateLockingOptionId = mailboxConnectorSummary.DelegateLockingOptionId;
            this.AccessLevel = mailboxConnectorSummary.AccessLevel;
            // AfterCreate runs only after every field has been assigned, so the base-class hook
            // sees the complete DTO.
            AfterCreate(mailboxConnectorSummary);
        }
        #endregion

        /// <summary>
        /// This rebuilds a MailboxConnectorSummary from the current property values, including the
        /// read-side counters such as Total, Completed and Failed. Whatever the service does with
        /// those counters on the way in is decided by the service, not by this code.
        /// </summary>
        public override object CreateInternalObject()
        {
            // The properties listed here must match the copying constructor. A property missing
            // from either mapping is dropped without any error on the round trip.
            MailboxConnectorSummary mailboxConnectorSummary = new MailboxConnectorSummary
            {
                Total = this.Total,
                NotMigrated = this.NotMigrated,
                Processing = this.Processing,
                Completed = this.Completed,
                Failed = this.Failed,
                Stopped = this.Stopped,
                WaitingForEndUser = this.WaitingForEndUser,
                LastUsedDate = this.LastUsedDate,
                ChildConnectorsCount = this.ChildConnectorsCount,
                Order = this.Order,
                TenantCountryCode = this.TenantCountryCode,
                AutomaticallyDetectedDestinationTenantZone = this.AutomaticallyDetectedDestinationTenantZone,
                ServerZoneRequirementsName = this.ServerZoneRequirementsName,
                Id = this.Id,
                IsDeleted = this.IsDeleted,
                CreateDate = this.CreateDate,
                UpdateDate = this.UpdateDate,
                UserId = this.UserId,
                ParentConnectorId = this.ParentConnectorId,
                PortalId = this.PortalId,
                PortalStage = this.PortalStage,
                Version = this.Version,
                Tags = this.Tags,
                DisabledMailboxItemTypes = this.DisabledMailboxItemTypes,
                DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes,
                FolderFilter = this.FolderFilter,
                ItemEndDate = this.ItemEndDate,
                ItemStartDate = this.ItemStartDate,
                MaximumDataTransferRate = this.MaximumDataTransferRate,
                MaximumDataTransferRateDuration = this.MaximumDataTransferRateDuration,
                MaximumItemFailures = this.MaximumItemFailures,
                MaximumItemRetry = this.MaximumItemRetry,
                ItemRetryTimeout = this.ItemRetryTimeout,
                MaximumSimultaneousMigrations = this.MaximumSimultaneousMigrations,
                Name = this.Name,
                PurgePeriod = this.PurgePeriod,
                PurgeNotification = this.PurgeNotification,
                ImportType = this.ImportType,
                ImportConfiguration = this.ImportConfiguration,
                ExportType = this.ExportType,
                ExportConfiguration = this.ExportConfiguration,
                AuditLogConfiguration = this.AuditLogConfiguration,
                Culture = this.Culture,
                Flags = this.Flags,
                ProcessingRequirement = this.ProcessingRequirement,
                ZoneRequirement = this.ZoneRequirement,
                AdvancedOptions = this.AdvancedOptions,
                EndUserCredentialsFormSpecified1 = this.EndUserCredentialsFormSpecified1,
                EndUserCredentialsFormMessage = this.EndUserCredentialsFormMessage,
                AdditionalRecipientsSuccessEmails = this.AdditionalRecipientsSuccessEmails,
                EmailSuccessSpecified1 = this.EmailSuccessSpecified1,
                EmailSuccessBody = this.EmailSuccessBody,
                EmailSuccessSubject = this.EmailSuccessSubject,
                AdditionalRecipientsFailureEmails = this.AdditionalRecipientsFailureEmails,
                EmailFailureSpecified1 = this.EmailFailureSpecified1,
                EmailFailureBody = this.EmailFailureBody,
                EmailFailureSubject = this.EmailFailureSubject,
                EmailRequestCredentialsSpecified1 = this.EmailRequestCredentialsSpecified1,
                EmailRequestCredentialsBody = this.EmailRequestCredentialsBody,
                EmailRequestCredentialsSubject = this.EmailRequestCredentialsSubject,
                ProjectType = this.ProjectType,
                MaxLicensesToConsume = this.MaxLicensesToConsume,
                Categories = this.Categories,
                AuditLogType = this.AuditLogType,
                AccessToken = this.AccessToken,
                MspcSynchronizationDate = this.MspcSynchronizationDate,
                OrganizationId = this.OrganizationId,
                ExportConfigurationChecksum = this.ExportConfigurationChecksum,
                ImportConfigurationChecksum = this.ImportConfigurationChecksum,
                SelectedExportEndpointId = this.SelectedExportEndpointId,
                SelectedImportEndpointId = this.SelectedImportEndpointId,
                DelegateLockingOptionId = this.DelegateLockingOptionId,
                AccessLevel = this.AccessLevel
            };

            // The result of the base-class hook is returned instead of mailboxConnectorSummary
            // itself. Callers must cast the returned object and must not assume it is the exact
            // instance built above.
            return AfterCreateInternalObject(mailboxConnectorSummary);
        }
    }

    #endregion
}
