/*
 * Defines the PowerShell cmdlet Add-MW_MailboxConnector, which builds one
 * MigrationProxy.WebApi.MailboxConnector from its parameters and asks the service to create it.
 * Each public field is a cmdlet parameter that PowerShell fills from the caller's arguments.
 * InternalProcess copies every field onto a new entity in one pass, with no check of which
 * parameters were actually given. It wraps that entity in a CreateRequest together with the base
 * class's Ticket, sends it through ExecuteRequest, and writes the created entities returned by the
 * service to the pipeline. Because the copy is unconditional, a parameter the caller leaves out
 * still reaches the service, carrying either the field's initializer value or the C# default for
 * its type.
 */
using System;
using System.ComponentModel;
using System.Management.Automation.Provider;
using System.Management.Automation;
using System.Security.Cryptography;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Entity specialized cmdlets
	#region MailboxConnector Specialized cmdlets
	/// <summary>
    /// Represents the mailbox connector.
    /// </summary>
	[Cmdlet(VerbsCommon.Add, "MW_MailboxConnector")]
    [Description("Represents a mailbox connector.")]
    public class AddMWMailboxConnector : MWBaseCmdLet
    {
    	
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id = System.Guid.Empty;
        
        /// <summary>
        /// CreateDate and UpdateDate have no initializer, so when they are omitted the entity is
        /// sent with default(DateTime), which is DateTime.MinValue.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;
        
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;
        
        /// <summary>
        /// Because the parameter is mandatory, PowerShell prompts for it or fails binding when it
        /// is missing, so the initializer is never the value that gets sent.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "User ID.", DontShow = false)]
        public Guid UserId = Guid.Empty;
        
        /// <summary>
        /// This is nullable, so omitting it sends null rather than any Guid value. It is the only
        /// Guid among the early parameters that can do that.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Parent connector. Used to create a hierarchy of connectors.", DontShow = false)]
        public Guid? ParentConnectorId;
        
        [Parameter(Mandatory = false, HelpMessage = "Portal ID.", DontShow = false)]
        public System.Guid PortalId;
        
        [Parameter(Mandatory = false, HelpMessage = "Portal stage.", DontShow = false)]
        public string PortalStage;
        
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public string Version;
        
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public string Tags;
        
        /// <summary>
        /// As a nullable enum, an omitted value goes out as null, not as the enum's zero member.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.\n            Todo(jdoe): make it not null.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxItemTypes? DisabledMailboxItemTypes;
        
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.", DontShow = false)]
        public string DisabledMailboxExtendedItemTypes;
        
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public string FolderFilter;
        
        /// <summary>
        /// The end date defaults to DateTime.MaxValue and ItemStartDate below defaults to
        /// DateTime.MinValue. With neither given, the date window that is sent spans the whole
        /// DateTime range.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public DateTime ItemEndDate = DateTime.MaxValue;
        
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public DateTime ItemStartDate;
        
        /// <summary>
        /// The default of long.MaxValue is sent unchanged whenever the caller gives no rate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer rate (bytes per unit of time).", DontShow = false)]
        public long MaximumDataTransferRate = long.MaxValue;
        
        /// <summary>
        /// The default of 600000 ms is ten minutes. For example, -MaximumDataTransferRate 5000000
        /// with the default duration expresses 5,000,000 bytes per ten-minute period, in the units
        /// the help text gives.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer period (unit of time in milliseconds).", DontShow = false)]
        public long MaximumDataTransferRateDuration = 600000;
        
        /// <summary>
        /// MaximumItemFailures, MaximumItemRetry and ItemRetryTimeout have no initializer, so
        /// omitting them sends 0. What 0 means is decided by the service, not here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max item failures.", DontShow = false)]
        public int MaximumItemFailures;
        
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of retries per erroneous item.", DontShow = false)]
        public int MaximumItemRetry;
        
        [Parameter(Mandatory = false, HelpMessage = "Item retry timeout.", DontShow = false)]
        public int ItemRetryTimeout;
        
        /// <summary>
        /// If the caller does not choose a value, 100 is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max simultaneous migrations.", DontShow = false)]
        public int MaximumSimultaneousMigrations = 100;
        
        /// <summary>
        /// This is a mandatory string, so PowerShell's binder also rejects an empty string here by
        /// default, not just a missing value.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Name.", DontShow = false)]
        public string Name;
        
        /// <summary>
        /// PurgeNotification sends 0 when omitted, while PurgePeriod below sends 180 days.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purge notification (in days).", DontShow = false)]
        public int PurgeNotification;
        
        [Parameter(Mandatory = false, HelpMessage = "Purge period (in days).", DontShow = false)]
        public int PurgePeriod = 180;
        
        /// <summary>
        /// ImportType and ExportType are non-nullable enums. When omitted they are sent as the
        /// enum's zero value rather than null.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import type.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxConnectorTypes ImportType;
        
        /// <summary>
        /// This is mandatory, as is ExportConfiguration below. The object the caller passes is
        /// assigned straight onto the entity.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Provides a way to read and write the import configuration.", DontShow = false)]
        public MigrationProxy.WebApi.Configuration ImportConfiguration;
        
        [Parameter(Mandatory = false, HelpMessage = "Export type.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxConnectorTypes ExportType;
        
        [Parameter(Mandatory = true, HelpMessage = "Provides a way to read and write the export configuration.", DontShow = false)]
        public MigrationProxy.WebApi.Configuration ExportConfiguration;
        
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the audit log configuration.", DontShow = false)]
        public MigrationProxy.WebApi.SqlAuditLogConfiguration AuditLogConfiguration;
        
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.", DontShow = false)]
        public MigrationProxy.WebApi.HybridPreferences HybridOptions;
        
        /// <summary>
        /// This is nullable, so it is sent as null when not given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid delegate locking option id.", DontShow = false)]
        public MigrationProxy.WebApi.HybridDelegateLockType? DelegateLockingOptionId;
        
        /// <summary>
        /// This is a non-nullable enum, so omitting it sends the zero value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flags.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxFlags Flags;
        
        [Parameter(Mandatory = false, HelpMessage = "Processing requirement.\n            Allows to force migration to happen in our US datacenter for mailboxes attached to the connector.", DontShow = false)]
        public MigrationProxy.WebApi.ProcessingRequirements ProcessingRequirement;

        /// <summary>
        /// Unlike the other enum parameters, this one has an explicit initializer, so omitting it
        /// sends UnitedStates rather than the enum's zero member.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Zone requirement.\n            Specifies in which geographic area migrations must be performed for mailboxes attached to the connector.", DontShow = false)]
        public MigrationProxy.WebApi.ZoneRequirements ZoneRequirement = MigrationProxy.WebApi.ZoneRequirements.UnitedStates;
        
        [Parameter(Mandatory = false, HelpMessage = "Advanced options.\n            Set of key-value pairs set on the connector (usually by the support team) of the form a=\"b c\" d=\"e\" f=g.", DontShow = false)]
        public string AdvancedOptions;
        
        /// <summary>
        /// Each *Specified switch defaults to false and travels independently of its message
        /// fields. For example, -EmailSuccessBody "Done" without -EmailSuccessSpecified sends the
        /// body with the flag still false, because nothing here ties the two together.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public bool EndUserCredentialsFormSpecified;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom end-user message displayed on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public string EndUserCredentialsFormMessage;
        
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration success.", DontShow = false)]
        public string AdditionalRecipientsSuccessEmails;
        
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if success email is specified.", DontShow = false)]
        public bool EmailSuccessSpecified;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration success email.", DontShow = false)]
        public string EmailSuccessBody;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration success.", DontShow = false)]
        public string EmailSuccessSubject;
        
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration failure.", DontShow = false)]
        public string AdditionalRecipientsFailureEmails;
        
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public bool EmailFailureSpecified;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration failure email.", DontShow = false)]
        public string EmailFailureBody;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration failure.", DontShow = false)]
        public string EmailFailureSubject;
        
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public bool EmailRequestCredentialsSpecified;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for request credentials email.", DontShow = false)]
        public string EmailRequestCredentialsBody;
        
        [Parameter(Mandatory = false, HelpMessage = "Custom email for request credentials.", DontShow = false)]
        public string EmailRequestCredentialsSubject;
        
        /// <summary>
        /// This is nullable, like MaxLicensesToConsume and AuditLogType below, so when omitted it
        /// goes out as null.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The project type.", DontShow = false)]
        public MigrationProxy.WebApi.ProjectTypes? ProjectType;
        
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of licenses to consume per mailbox migration.", DontShow = false)]
        public long? MaxLicensesToConsume;
        
        [Parameter(Mandatory = false, HelpMessage = "Categories.", DontShow = false)]
        public string Categories;
        
        [Parameter(Mandatory = false, HelpMessage = "Audit log type.", DontShow = false)]
        public MigrationProxy.WebApi.AuditLogType? AuditLogType;
        
        [Parameter(Mandatory = false, HelpMessage = "Access token.", DontShow = false)]
        public string AccessToken;
        
        [Parameter(Mandatory = false, HelpMessage = "The mailbox connector synchronization date for Mspc.", DontShow = false)]
        public global::System.DateTime? MspcSynchronizationDate;
        
        [Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
        public global::System.Guid? OrganizationId;
        
        /// <summary>
        /// Both checksums are non-nullable longs, so each is sent as 0 unless the caller supplies a
        /// value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export configuration checksum.", DontShow = false)]
        public long ExportConfigurationChecksum;
        
        [Parameter(Mandatory = false, HelpMessage = "Import configuration checksum.", DontShow = false)]
        public long ImportConfigurationChecksum;
        
        /// <summary>
        /// Both selected-endpoint ids are nullable and stay null when omitted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Selected export endpoint id.", DontShow = false)]
        public global::System.Guid? SelectedExportEndpointId;
        
        [Parameter(Mandatory = false, HelpMessage = "Selected import endpoint id.", DontShow = false)]
        public global::System.Guid? SelectedImportEndpointId;
        
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
        
        /// <summary>
        /// Processes the object given by the user.
        /// </summary>
        protected override void InternalProcess()
        {
            // Each call builds exactly one connector. Even so, the response below can hand back
            // its entities as a collection.
            MigrationProxy.WebApi.MailboxConnector entity = new MigrationProxy.WebApi.MailboxConnector();
            // The copy below is property-for-property. A new parameter field is never sent unless
            // a matching assignment is added here.
            entity.Id = this.Id;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.UserId = this.UserId;
            entity.ParentConnectorId = this.ParentConnectorId;
            entity.PortalId = this.PortalId;
            entity.PortalStage = this.PortalStage;
            entity.Version = this.Version;
            entity.Tags = this.Tags;
            entity.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
            entity.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
            entity.FolderFilter = this.FolderFilter;
            entity.ItemEndDate = this.ItemEndDate;
            entity.ItemStartDate = this.ItemStartDate;
            entity.MaximumDataTransferRate = this.MaximumDataTransferRate;
            entity.MaximumDataTransferRateDuration = this.MaximumDataTransferRateDuration;
            entity.MaximumItemFailures = this.MaximumItemFailures;
            entity.MaximumItemRetry = this.MaximumItemRetry;
            entity.ItemRetryTimeout = this.ItemRetryTimeout;
            entity.MaximumSimultaneousMigrations = this.MaximumSimultaneousMigrations;
            entity.Name = this.Name;
            entity.PurgePeriod = this.PurgePeriod;
            entity.PurgeNotification = this.PurgeNotification;
            entity.ImportType = this.ImportType;
            entity.ImportConfiguration = this.ImportConfiguration;
            entity.ExportType = this.ExportType;
            entity.ExportConfiguration = this.ExportConfiguration;
            entity.AuditLogConfiguration = this.AuditLogConfiguration;
            entity.HybridOptions = this.HybridOptions;
            entity.DelegateLockingOptionId = this.DelegateLockingOptionId;
            entity.Flags = this.Flags;
            entity.ProcessingRequirement = this.ProcessingRequirement;
            entity.ZoneRequirement = this.ZoneRequirement;
            entity.AdvancedOptions = this.AdvancedOptions;
            // Each *Specified parameter lands on an entity property whose name carries a trailing
            // "1". Keep that pairing when adding or renaming these switches.
            entity.EndUserCredentialsFormSpecified1 = this.EndUserCredentialsFormSpecified;
            entity.EndUserCredentialsFormMessage = this.EndUserCredentialsFormMessage;
            entity.AdditionalRecipientsSuccessEmails = this.AdditionalRecipientsSuccessEmails;
            entity.EmailSuccessSpecified1 = this.EmailSuccessSpecified;
            entity.EmailSuccessBody = this.EmailSuccessBody;
            entity.EmailSuccessSubject = this.EmailSuccessSubject;
            entity.AdditionalRecipientsFailureEmails = this.AdditionalRecipientsFailureEmails;
            entity.EmailFailureSpecified1 = this.EmailFailureSpecified;
            entity.EmailFailureBody = this.EmailFailureBody;
            entity.EmailFailureSubject = this.EmailFailureSubject;
            entity.EmailRequestCredentialsSpecified1 = this.EmailRequestCredentialsSpecified;
            entity.EmailRequestCredentialsBody = this.EmailRequestCredentialsBody;
            entity.EmailRequestCredentialsSubject = this.EmailRequestCredentialsSubject;
            entity.ProjectType = this.ProjectType;
            entity.MaxLicensesToConsume = this.MaxLicensesToConsume;
            entity.Categories = this.Categories;
            entity.AuditLogType = this.AuditLogType;
            entity.AccessToken = this.AccessToken;
            entity.MspcSynchronizationDate = this.MspcSynchronizationDate;
            entity.OrganizationId = this.OrganizationId;
            entity.ExportConfigurationChecksum = this.ExportConfigurationChecksum;
            entity.ImportConfigurationChecksum = this.ImportConfigurationChecksum;
            entity.SelectedExportEndpointId = this.SelectedExportEndpointId;
            entity.SelectedImportEndpointId = this.SelectedImportEndpointId;
            entity.AccessLevel = this.AccessLevel;
            // The request carries the ticket held by the base class and a one-element Entities
            // array. That array is typed Entity[], so the connector must be convertible to Entity
            // for this line to compile.
            MigrationProxy.WebApi.CreateRequest request = new MigrationProxy.WebApi.CreateRequest();
            request.Ticket = this.Ticket;
            request.Entities = new MigrationProxy.WebApi.Entity[] { entity };
            // ExecuteRequest returns a general response type. The cast throws InvalidCastException
            // if the service returns anything other than a CreateResponse. A null result would
            // pass the cast, and the next line would then throw when reading Entities.
            MigrationProxy.WebApi.CreateResponse response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the collection, so each returned entity is written as a
            // separate pipeline object instead of one array. A downstream cmdlet therefore
            // receives connectors one at a time.
            this.WriteObject(response.Entities, true);
        }
    }
    #endregion
    #endregion
}
