/*
 * Applies a partial update to one or more mailbox connector objects and sends them in a single
 * update request. The connectors arrive through the mandatory mailboxconnector parameter, and
 * every other parameter is an optional field value. InternalProcess replaces the array with the
 * result of CloneObject. It then copies onto each connector only the parameters the caller
 * actually bound, so any field that was left out keeps the value the connector already had.
 * Finally it sends the whole array with the inherited Ticket through ExecuteRequest and writes the
 * returned entities to the pipeline one at a time.
 */
using System;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_MailboxConnector")]
    [System.ComponentModel.Description("Represents a mailbox connector.")]
    public class SetMWMailboxConnector : MWBaseCmdLet
    {
        /// <summary>
        /// Every element receives the same set of bound values, so one call can change many
        /// connectors in the same way. Values that differ per connector must already be on the
        /// objects passed in.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public MailboxConnector[] mailboxconnector;
        /// <summary>
        /// Nullable, so passing $null explicitly clears the parent link on every connector. Leaving
        /// the parameter out keeps each connector's existing parent, because only bound names are
        /// copied.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Parent connector. Used to create a hierarchy of connectors.")]
        public Guid? ParentConnectorId;
        [Parameter(Mandatory = false, HelpMessage = "Portal stage.")]
        public string PortalStage;
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public string Version;
        [Parameter(Mandatory = false, HelpMessage = "Tags.")]
        public string Tags;
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.\n            Todo(jdoe): make it not null.")]
        public MailboxItemTypes? DisabledMailboxItemTypes;
        [Parameter(Mandatory = false, HelpMessage = "Do not migrating items.")]
        public string DisabledMailboxExtendedItemTypes;
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.")]
        public string FolderFilter;
        /// <summary>
        /// ItemEndDate and ItemStartDate are non-nullable DateTime fields. Their unbound default,
        /// DateTime.MinValue, is never written unless a caller passes it explicitly, because
        /// assignment depends on BoundParameters rather than on the field value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.")]
        public DateTime ItemEndDate;
        [Parameter(Mandatory = false, HelpMessage = "Item start date.")]
        public DateTime ItemStartDate;
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer rate (bytes per unit of time).")]
        public Int64 MaximumDataTransferRate;
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer period (unit of time in milliseconds).")]
        public Int64 MaximumDataTransferRateDuration;
        /// <summary>
        /// Like every int and long parameter here, an unbound field holds 0. The BoundParameters
        /// check is the only thing that separates "not given" from an explicit 0. For example,
        /// -MaximumItemFailures 0 sets the limit to zero, while omitting it keeps the connector's
        /// limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max item failures.")]
        public int MaximumItemFailures;
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of retries per erroneous item.")]
        public int MaximumItemRetry;
        [Parameter(Mandatory = false, HelpMessage = "Item retry timeout.")]
        public int ItemRetryTimeout;
        [Parameter(Mandatory = false, HelpMessage = "Max simultaneous migrations.")]
        public int MaximumSimultaneousMigrations;
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public string Name;
        [Parameter(Mandatory = false, HelpMessage = "Purge period (in days).")]
        public int PurgePeriod;
        [Parameter(Mandatory = false, HelpMessage = "Purge notification (in days).")]
        public int PurgeNotification;
        [Parameter(Mandatory = false, HelpMessage = "Import type.")]
        public MailboxConnectorTypes ImportType;
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the import configuration.")]
        public MigrationProxy.WebApi.Configuration ImportConfiguration;
        [Parameter(Mandatory = false, HelpMessage = "Export type.")]
        public MailboxConnectorTypes ExportType;
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the export configuration.")]
        public MigrationProxy.WebApi.Configuration ExportConfiguration;
        [Parameter(Mandatory = false, HelpMessage = "Provides a way to read and write the audit log configuration.")]
        public SqlAuditLogConfiguration AuditLogConfiguration;
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.")]
        public HybridPreferences HybridOptions;
        [Parameter(Mandatory = false, HelpMessage = "The hybrid delegate locking option id.")]
        public HybridDelegateLockType? DelegateLockingOptionId;
        [Parameter(Mandatory = false, HelpMessage = "Flags.")]
        public MailboxFlags Flags;
        [Parameter(Mandatory = false, HelpMessage = "Processing requirement.\n            Allows to force migration to happen in our US datacenter for mailboxes attached to the connector.")]
        public ProcessingRequirements ProcessingRequirement;
        [Parameter(Mandatory = false, HelpMessage = "Zone requirement.\n            Specifies in which geographic area migrations must be performed for mailboxes attached to the connector.")]
        public ZoneRequirements ZoneRequirement;
        /// <summary>
        /// The string is copied unparsed. Whatever text is bound becomes the connector's full
        /// advanced options value, replacing any existing pairs instead of adding to them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Advanced options.\n            Set of key-value pairs set on the connector (usually by the support team) of the form a=\"b c\" d=\"e\" f=g.")]
        public string AdvancedOptions;
        /// <summary>
        /// Bound onto the connector property EndUserCredentialsFormSpecified1, not a property with
        /// the same name as this parameter. EmailSuccessSpecified, EmailFailureSpecified and
        /// EmailRequestCredentialsSpecified map the same way.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.")]
        public bool EndUserCredentialsFormSpecified;
        [Parameter(Mandatory = false, HelpMessage = "Custom end-user message displayed on the form used by end-users to provide their credentials to the system.")]
        public string EndUserCredentialsFormMessage;
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration success.")]
        public string AdditionalRecipientsSuccessEmails;
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if success email is specified.")]
        public bool EmailSuccessSpecified;
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration success email.")]
        public string EmailSuccessBody;
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration success.")]
        public string EmailSuccessSubject;
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration failure.")]
        public string AdditionalRecipientsFailureEmails;
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.")]
        public bool EmailFailureSpecified;
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration failure email.")]
        public string EmailFailureBody;
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration failure.")]
        public string EmailFailureSubject;
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.")]
        public bool EmailRequestCredentialsSpecified;
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for request credentials email.")]
        public string EmailRequestCredentialsBody;
        [Parameter(Mandatory = false, HelpMessage = "Custom email for request credentials.")]
        public string EmailRequestCredentialsSubject;
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of licenses to consume per mailbox migration.")]
        public long? MaxLicensesToConsume;
        [Parameter(Mandatory = false, HelpMessage = "Categories.")]
        public string Categories;
        [Parameter(Mandatory = false, HelpMessage = "Audit log type.")]
        public AuditLogType? AuditLogType;
        [Parameter(Mandatory = false, HelpMessage = "Access token.")]
        public string AccessToken;
        [Parameter(Mandatory = false, HelpMessage = "The mailbox connector synchronization date for Mspc.")]
        public DateTime? MspcSynchronizationDate;
        [Parameter(Mandatory = false, HelpMessage = "Organization id.")]
        public Guid? OrganizationId;
        /// <summary>
        /// The two checksum fields are plain longs, so an unbound value of 0 is never copied. Only
        /// an explicitly passed checksum reaches the connector.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export configuration checksum.")]
        public long ExportConfigurationChecksum;
        [Parameter(Mandatory = false, HelpMessage = "Import configuration checksum.")]
        public long ImportConfigurationChecksum;
        [Parameter(Mandatory = false, HelpMessage = "Selected export endpoint id.")]
        public Guid? SelectedExportEndpointId;
        [Parameter(Mandatory = false, HelpMessage = "Selected import endpoint id.")]
        public Guid? SelectedImportEndpointId;
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        /// <summary>
        /// Overrides the base class hook. Every field assignment is gated on
        /// MyInvocation.BoundParameters, which holds only the parameters PowerShell actually bound
        /// for this invocation, never those left at their field defaults.
        /// </summary>
        override protected void InternalProcess()
        {
            // The loop below edits the objects returned by CloneObject, which replace the field
            // before any assignment is made. This same array is later sent as request.Entities, so
            // the edits and the request always refer to the same objects.
            this.mailboxconnector = this.mailboxconnector.CloneObject();
            foreach (var obj in this.mailboxconnector)
            {
                // Each key is the parameter's declared name written as a string literal. If a
                // field is renamed without updating its string, that parameter is still accepted
                // but is silently never applied.
                if (this.MyInvocation.BoundParameters.ContainsKey("ParentConnectorId"))
                    obj.ParentConnectorId = this.ParentConnectorId;
                if (this.MyInvocation.BoundParameters.ContainsKey("PortalStage"))
                    obj.PortalStage = this.PortalStage;
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                    obj.Version = this.Version;
                if (this.MyInvocation.BoundParameters.ContainsKey("Tags"))
                    obj.Tags = this.Tags;
                if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxItemTypes"))
                    obj.DisabledMailboxItemTypes = this.DisabledMailboxItemTypes;
                if (this.MyInvocation.BoundParameters.ContainsKey("DisabledMailboxExtendedItemTypes"))
                    obj.DisabledMailboxExtendedItemTypes = this.DisabledMailboxExtendedItemTypes;
                if (this.MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
                    obj.FolderFilter = this.FolderFilter;
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
                    obj.ItemEndDate = this.ItemEndDate;
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
                    obj.ItemStartDate = this.ItemStartDate;
                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRate"))
                    obj.MaximumDataTransferRate = this.MaximumDataTransferRate;
                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRateDuration"))
                    obj.MaximumDataTransferRateDuration = this.MaximumDataTransferRateDuration;
                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemFailures"))
                    obj.MaximumItemFailures = this.MaximumItemFailures;
                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemRetry"))
                    obj.MaximumItemRetry = this.MaximumItemRetry;
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemRetryTimeout"))
                    obj.ItemRetryTimeout = this.ItemRetryTimeout;
                if (this.MyInvocation.BoundParameters.ContainsKey("MaximumSimultaneousMigrations"))
                    obj.MaximumSimultaneousMigrations = this.MaximumSimultaneousMigrations;
                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                    obj.Name = this.Name;
                if (this.MyInvocation.BoundParameters.ContainsKey("PurgePeriod"))
                    obj.PurgePeriod = this.PurgePeriod;
                if (this.MyInvocation.BoundParameters.ContainsKey("PurgeNotification"))
                    obj.PurgeNotification = this.PurgeNotification;
                if (this.MyInvocation.BoundParameters.ContainsKey("ImportType"))
                    obj.ImportType = this.ImportType;
                // Reference assignment: when several connectors are updated, all of them share
                // this one configuration instance in the outgoing request.
                if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfiguration"))
                    obj.ImportConfiguration = this.ImportConfiguration;
                if (this.MyInvocation.BoundParameters.ContainsKey("ExportType"))
                    obj.ExportType = this.ExportType;
                if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfiguration"))
                    obj.ExportConfiguration = this.ExportConfiguration;
                if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogConfiguration"))
                    obj.AuditLogConfiguration = this.AuditLogConfiguration;
                if (this.MyInvocation.BoundParameters.ContainsKey("HybridOptions"))
                    obj.HybridOptions = this.HybridOptions;
                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateLockingOptionId"))
                    obj.DelegateLockingOptionId = this.DelegateLockingOptionId;
                if (this.MyInvocation.BoundParameters.ContainsKey("Flags"))
                    obj.Flags = this.Flags;
                if (this.MyInvocation.BoundParameters.ContainsKey("ProcessingRequirement"))
                    obj.ProcessingRequirement = this.ProcessingRequirement;
                if (this.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement"))
                    obj.ZoneRequirement = this.ZoneRequirement;
                if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
                    obj.AdvancedOptions = this.AdvancedOptions;
                // The source is the bool parameter, so only bound presence matters. Passing false
                // explicitly writes false, and omitting the parameter leaves
                // EndUserCredentialsFormSpecified1 as it was.
                if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormSpecified"))
                    obj.EndUserCredentialsFormSpecified1 = this.EndUserCredentialsFormSpecified;
                if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormMessage"))
                    obj.EndUserCredentialsFormMessage = this.EndUserCredentialsFormMessage;
                if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsSuccessEmails"))
                    obj.AdditionalRecipientsSuccessEmails = this.AdditionalRecipientsSuccessEmails;
                // Uses the same mapping onto a property ending in 1 as the end-user form flag
                // above. The body and subject parameters that follow are copied independently of
                // this flag.
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSpecified"))
                    obj.EmailSuccessSpecified1 = this.EmailSuccessSpecified;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessBody"))
                    obj.EmailSuccessBody = this.EmailSuccessBody;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSubject"))
                    obj.EmailSuccessSubject = this.EmailSuccessSubject;
                if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsFailureEmails"))
                    obj.AdditionalRecipientsFailureEmails = this.AdditionalRecipientsFailureEmails;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSpecified"))
                    obj.EmailFailureSpecified1 = this.EmailFailureSpecified;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureBody"))
                    obj.EmailFailureBody = this.EmailFailureBody;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSubject"))
                    obj.EmailFailureSubject = this.EmailFailureSubject;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSpecified"))
                    obj.EmailRequestCredentialsSpecified1 = this.EmailRequestCredentialsSpecified;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsBody"))
                    obj.EmailRequestCredentialsBody = this.EmailRequestCredentialsBody;
                if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSubject"))
                    obj.EmailRequestCredentialsSubject = this.EmailRequestCredentialsSubject;
                if (this.MyInvocation.BoundParameters.ContainsKey("MaxLicensesToConsume"))
                    obj.MaxLicensesToConsume = this.MaxLicensesToConsume;
                if (this.MyInvocation.BoundParameters.ContainsKey("Categories"))
                    obj.Categories = this.Categories;
                if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogType"))
                    obj.AuditLogType = this.AuditLogType;
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessToken"))
                    obj.AccessToken = this.AccessToken;
                // Because the parameter is nullable, PowerShell can bind an explicit $null. The
                // bound check then copies null onto the connector.
                if (this.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
                    obj.MspcSynchronizationDate = this.MspcSynchronizationDate;
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                    obj.OrganizationId = this.OrganizationId;
                if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfigurationChecksum"))
                    obj.ExportConfigurationChecksum = this.ExportConfigurationChecksum;
                if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfigurationChecksum"))
                    obj.ImportConfigurationChecksum = this.ImportConfigurationChecksum;
                if (this.MyInvocation.BoundParameters.ContainsKey("SelectedExportEndpointId"))
                    obj.SelectedExportEndpointId = this.SelectedExportEndpointId;
                if (this.MyInvocation.BoundParameters.ContainsKey("SelectedImportEndpointId"))
                    obj.SelectedImportEndpointId = this.SelectedImportEndpointId;
                // AccessLevel is the last field copied. No parameter here is checked against
                // another, so any combination of bound values is forwarded unchanged for the
                // service to accept or reject.
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                    obj.AccessLevel = this.AccessLevel;
            }
            // A single UpdateRequest carries every connector, so the service receives one call
            // however many connectors were passed in.
            var request = new UpdateRequest();
            request.Ticket = this.Ticket;
            {
                request.Entities = this.mailboxconnector;
                // The explicit cast throws InvalidCastException if ExecuteRequest returns an
                // object of any other type, and nothing is written to the pipeline in that case.
                var result = (UpdateResponse)this.ExecuteRequest(request);
                // The true argument enumerates result.Entities, so each updated connector reaches
                // the pipeline as a separate object rather than as one array.
                this.WriteObject(result.Entities, true);
            }
        }
    }
}
