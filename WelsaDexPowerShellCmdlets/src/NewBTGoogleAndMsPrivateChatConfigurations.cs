/*
 * Turns PowerShell parameters into configuration and entity objects. Eight New-BT_ cmdlets each
 * create one ManagementService configuration object, copy their bound parameters onto it property
 * by property, and write it to the pipeline. They contact no service, so their output is only a
 * value for the caller to store in a variable or pass to another command. The Add-MW_ cmdlet
 * instead builds an ArchiveStorageAccount entity, wraps it in a CreateRequest, sends it through
 * ExecuteRequest inherited from MWBaseCmdLet, and writes out the entities that the response
 * returns. The cmdlets share no state, and each invocation builds a fresh object.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    #region GoogleSharedDriveConfiguration

    /// <summary>
    /// The concatenated name is a compile-time constant, which is why the attribute accepts it, and
    /// PowerShell exposes the command as New-BT_GoogleSharedDriveConfiguration. Changing either
    /// string renames the command that scripts call, and every cmdlet below follows the same naming
    /// pattern.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "GoogleSharedDriveConfiguration")]
    [Description("Creates a(an) GoogleSharedDriveConfiguration.")]
    public class NewBTGoogleSharedDriveConfiguration : PSCmdlet
    {
        /// <summary>
        /// Every parameter is in the single "Field" set, so they bind together. The three Mandatory
        /// strings must be supplied, or are prompted for interactively, before ProcessRecord runs.
        /// PowerShell also rejects null or empty strings for mandatory parameters, which is why the
        /// copy below needs no checks of its own.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
        public string CredentialsFileName;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
        public string Credentials;
        /// <summary>
        /// This is a plain bool rather than a SwitchParameter, so callers must pass an explicit
        /// value such as -MigrateSharedDriveMembership $true. When it is omitted, it stays false
        /// and is copied as false, so the output cannot tell an omitted value from an explicit
        /// $false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "MigrateSharedDriveMembership", DontShow = false)]
        public bool MigrateSharedDriveMembership;
        /// <summary>
        /// The int has no range validation. When omitted it is 0, and any value the caller gives,
        /// negatives included, reaches the configuration unchanged. For example,
        /// -VersionsCountToMigrate 5 yields VersionsCountToMigrate = 5 on the written object.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "VersionsCountToMigrate", DontShow = false)]
        public int VersionsCountToMigrate;
        
        /// <summary>
        /// The same explicit-bool rule applies here. Its default of false is what the configuration
        /// receives when the caller leaves it out.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// No parameter accepts pipeline input, so each invocation runs this once and writes one
        /// object. The method does no validation and makes no service call; it is a one-to-one
        /// copy.
        /// </summary>
        protected override void ProcessRecord()
        {
            // A new instance is built on every call, so repeated invocations never share or
            // overwrite an earlier result.
            ManagementProxy.ManagementService.GoogleSharedDriveConfiguration googleSharedDriveConfiguration = new ManagementProxy.ManagementService.GoogleSharedDriveConfiguration();

            // Each assignment maps one parameter to the property of the same name. A new property
            // on the proxy type needs both a parameter field and a line here; otherwise it keeps
            // its default value on the output.
            googleSharedDriveConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            googleSharedDriveConfiguration.CredentialsFileName = this.CredentialsFileName;
            googleSharedDriveConfiguration.Credentials = this.Credentials;
            googleSharedDriveConfiguration.MigrateSharedDriveMembership = this.MigrateSharedDriveMembership;
            googleSharedDriveConfiguration.VersionsCountToMigrate = this.VersionsCountToMigrate;
            googleSharedDriveConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            // Writes the configuration as a single pipeline object, so $cfg =
            // New-BT_GoogleSharedDriveConfiguration ... holds the object itself rather than a
            // collection.
            WriteObject(googleSharedDriveConfiguration);
        }
    }

    #endregion

    #region GoogleGroupsConfiguration

    /// <summary>
    /// Follows the shared drive cmdlet but keeps only the administrative username, credentials file
    /// name, credentials and flag. It has no membership or version-count settings to carry over.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "GoogleGroupsConfiguration")]
    [Description("Creates a(an) GoogleGroupsConfiguration.")]
    public class NewBTGoogleGroupsConfiguration : PSCmdlet
    {
        /// <summary>
        /// As in the other cmdlets, PowerShell stops the command before ProcessRecord when any of
        /// the three mandatory strings is missing or empty.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
        public string CredentialsFileName;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
        public string Credentials;
        
        /// <summary>
        /// When left out, this stays false, and that false is written into the configuration.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies four values onto a new GoogleGroupsConfiguration and writes it. Nothing is read
        /// back from anywhere, so the object holds exactly what the caller passed.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.GoogleGroupsConfiguration googleGroupsConfiguration = new ManagementProxy.ManagementService.GoogleGroupsConfiguration();

            googleGroupsConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            googleGroupsConfiguration.CredentialsFileName = this.CredentialsFileName;
            googleGroupsConfiguration.Credentials = this.Credentials;
            googleGroupsConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(googleGroupsConfiguration);
        }
    }

    #endregion

    #region MsPrivateChatSourceConfiguration

    /// <summary>
    /// Unlike the Google cmdlets, this takes an administrative username and password pair instead
    /// of a credentials file name and credential string.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "MsPrivateChatSourceConfiguration")]
    [Description("Creates a(an) MsPrivateChatSourceConfiguration.")]
    public class NewBTMsPrivateChatSourceConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        /// <summary>
        /// The password arrives as a plain string parameter and is copied unchanged to
        /// AdministrativePassword. Nothing here transforms or masks it, so it appears as-is on the
        /// written object.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;
        
        /// <summary>
        /// Omitted, it is false, and the copy below writes false into the configuration.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies three values and writes one object per invocation. All the validation comes from
        /// the mandatory flags on the fields above.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.MsPrivateChatSourceConfiguration msPrivateChatSourceConfiguration = new ManagementProxy.ManagementService.MsPrivateChatSourceConfiguration();

            msPrivateChatSourceConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msPrivateChatSourceConfiguration.AdministrativePassword = this.AdministrativePassword;
            msPrivateChatSourceConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(msPrivateChatSourceConfiguration);
        }
    }

    #endregion

    #region MsPrivateChatDestinationConfiguration

    /// <summary>
    /// Has the same three parameters and the same copy as the source cmdlet; only the proxy type it
    /// creates differs.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "MsPrivateChatDestinationConfiguration")]
    [Description("Creates a(an) MsPrivateChatDestinationConfiguration.")]
    public class NewBTMsPrivateChatDestinationConfiguration : PSCmdlet
    {
        /// <summary>
        /// Mandatory for the same reason as in the source cmdlet: PowerShell refuses to run the
        /// command without it.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;
        
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Same flow as the source variant: build a new object, copy three values, write it.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.MsPrivateChatDestinationConfiguration msPrivateChatDestinationConfiguration = new ManagementProxy.ManagementService.MsPrivateChatDestinationConfiguration();

            msPrivateChatDestinationConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msPrivateChatDestinationConfiguration.AdministrativePassword = this.AdministrativePassword;
            msPrivateChatDestinationConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(msPrivateChatDestinationConfiguration);
        }
    }

    #endregion

    #region GoogleVaultCloudConfiguration

    /// <summary>
    /// Takes the same four parameters as the groups cmdlet and produces a
    /// GoogleVaultCloudConfiguration instead.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "GoogleVaultCloudConfiguration")]
    [Description("Creates a(an) GoogleVaultCloudConfiguration.")]
    public class NewBTGoogleVaultCloudConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
        public string CredentialsFileName;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
        public string Credentials;
        
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies the username, file name, credentials and flag one-to-one and writes the single
        /// result.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.GoogleVaultCloudConfiguration googleVaultCloudConfiguration = new ManagementProxy.ManagementService.GoogleVaultCloudConfiguration();

            googleVaultCloudConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            googleVaultCloudConfiguration.CredentialsFileName = this.CredentialsFileName;
            googleVaultCloudConfiguration.Credentials = this.Credentials;
            googleVaultCloudConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(googleVaultCloudConfiguration);
        }
    }

    #endregion

    #region GoogleModernSitesConfiguration

    /// <summary>
    /// Has the same parameter shape as the groups and vault cmdlets, with
    /// GoogleModernSitesConfiguration as the output type.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "GoogleModernSitesConfiguration")]
    [Description("Creates a(an) GoogleModernSitesConfiguration.")]
    public class NewBTGoogleModernSitesConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
        public string CredentialsFileName;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
        public string Credentials;
        
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Builds the object fresh on each call. An omitted UseAdministrativeCredentials comes
        /// through as false.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.GoogleModernSitesConfiguration googleModernSitesConfiguration = new ManagementProxy.ManagementService.GoogleModernSitesConfiguration();

            googleModernSitesConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            googleModernSitesConfiguration.CredentialsFileName = this.CredentialsFileName;
            googleModernSitesConfiguration.Credentials = this.Credentials;
            googleModernSitesConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(googleModernSitesConfiguration);
        }
    }

    #endregion

    #region MsPrivateChatSourceGcchConfiguration

    /// <summary>
    /// Has the same username, password and flag as the non-Gcch source cmdlet; only the target
    /// proxy type changes.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "MsPrivateChatSourceGcchConfiguration")]
    [Description("Creates a(an) MsPrivateChatSourceGcchConfiguration.")]
    public class NewBTMsPrivateChatSourceGcchConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;
        
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies three values and writes the object without any further processing.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.MsPrivateChatSourceGcchConfiguration msPrivateChatSourceGcchConfiguration = new ManagementProxy.ManagementService.MsPrivateChatSourceGcchConfiguration();

            msPrivateChatSourceGcchConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msPrivateChatSourceGcchConfiguration.AdministrativePassword = this.AdministrativePassword;
            msPrivateChatSourceGcchConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(msPrivateChatSourceGcchConfiguration);
        }
    }

    #endregion

    #region MsPrivateChatDestinationGcchConfiguration

    /// <summary>
    /// The destination counterpart of the Gcch source cmdlet, with the same parameters and copy
    /// logic.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_" + "MsPrivateChatDestinationGcchConfiguration")]
    [Description("Creates a(an) MsPrivateChatDestinationGcchConfiguration.")]
    public class NewBTMsPrivateChatDestinationGcchConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Creates one MsPrivateChatDestinationGcchConfiguration per invocation from the three
        /// bound values.
        /// </summary>
        protected override void ProcessRecord()
        {
            ManagementProxy.ManagementService.MsPrivateChatDestinationGcchConfiguration msPrivateChatDestinationGcchConfiguration = new ManagementProxy.ManagementService.MsPrivateChatDestinationGcchConfiguration();

            msPrivateChatDestinationGcchConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msPrivateChatDestinationGcchConfiguration.AdministrativePassword = this.AdministrativePassword;
            msPrivateChatDestinationGcchConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;

            WriteObject(msPrivateChatDestinationGcchConfiguration);
        }
    }

    #endregion

    #region ArchiveStorageAccount

    /// <summary>
    /// <para type="description">Represents an archive storage account.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_" + "ArchiveStorageAccount")]
    [Description("Represents an archive storage account.")]
    public class AddMWArchiveStorageAccount : MWBaseCmdLet
    {
        /// <summary>
        /// These parameters name no parameter set, so they belong to all sets, and since none is
        /// mandatory the command can run with none of them. Id is explicitly initialised to
        /// Guid.Empty, which equals the field's default, so an omitted Id is sent as the empty
        /// Guid.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id = System.Guid.Empty;
        
        /// <summary>
        /// Left unset, the DateTime fields keep default(DateTime), and that value is sent as is.
        /// Nothing here fills in the current time.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;
        
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;
        
        /// <summary>
        /// The Guid fields default to Guid.Empty when not given and are copied unchanged into the
        /// entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Source MailboxId.  The mailbox that created this storage account (if applicable).", DontShow = false)]
        public System.Guid SourceMailboxId;
        
        [Parameter(Mandatory = false, HelpMessage = "Source ConnectorId.  The connector that created this storage account (if applicable).", DontShow = false)]
        public System.Guid SourceConnectorId;

        /// <summary>
        /// PowerShell converts a name string to the matching enum member and rejects names that do
        /// not exist. If the parameter is omitted, the field holds the enum's zero value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The Account Type (Azure/AWS etc)", DontShow = false)]
        public MigrationProxy.WebApi.ArchiveStorageAccountType AccountType;
        
        [Parameter(Mandatory = false, HelpMessage = "The Account Usage (e.g DataBlob, DataFiles etc)", DontShow = false)]
        public MigrationProxy.WebApi.ArchiveStorageAccountUsage AccountUsage;
        
        [Parameter(Mandatory = false, HelpMessage = "The Name of the storage account", DontShow = false)]
        public string AccountName;
        
        /// <summary>
        /// Copied straight into the entity and sent in the request exactly as given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Unencrypted account key.", DontShow = false)]
        public string AccountKey;

        /// <summary>
        /// Passed through verbatim; nothing here checks that the container exists in the account.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The name of the primary blob container to use in the storage account.\n            Even though one account can have multiple containers, we assume a 1:1 mapping as we always\n            have a single container and this avoids adding yet another table we have to link into.", DontShow = false)]
        public string PrimaryContainerName;
        
        [Parameter(Mandatory = false, HelpMessage = "The URL suffix of the object (e.g. .blob.core.windows.net/)", DontShow = false)]
        public string UrlSuffix;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;

        /// <summary>
        /// Overrides MWBaseCmdLet.InternalProcess instead of ProcessRecord directly. It relies on
        /// the base class for the value copied onto the request and for ExecuteRequest.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every parameter is copied, so omitted ones reach the request as null strings, empty
            // Guids, default dates or zero-valued enums.
            MigrationProxy.WebApi.ArchiveStorageAccount entity = new MigrationProxy.WebApi.ArchiveStorageAccount();
            entity.Id = this.Id;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.SourceMailboxId = this.SourceMailboxId;
            entity.SourceConnectorId = this.SourceConnectorId;
            entity.AccountType = this.AccountType;
            entity.AccountUsage = this.AccountUsage;
            entity.AccountName = this.AccountName;
            entity.AccountKey = this.AccountKey;
            entity.PrimaryContainerName = this.PrimaryContainerName;
            entity.UrlSuffix = this.UrlSuffix;
            entity.AccessLevel = this.AccessLevel;

            // The create request carries a one-element array, so each invocation submits exactly
            // one entity.
            var request = new MigrationProxy.WebApi.CreateRequest();
            request.Ticket = this.Ticket;
            request.Entities = new MigrationProxy.WebApi.Entity[] { entity };
            // The cast assumes ExecuteRequest returns a CreateResponse; any other type raises
            // InvalidCastException. A null result casts to null, and the next line then throws
            // NullReferenceException when it reads Entities.
            var response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the Entities array, so each returned entity goes down the
            // pipeline as its own object rather than as one array. An empty array writes nothing.
            WriteObject(response.Entities, true);
        }
    }

    #endregion

}
