/*
 * Defines PowerShell cmdlets that each build one configuration object from the
 * MigrationProxy.WebApi types and write it to the pipeline. Every cmdlet follows the same path:
 * PowerShell binds the command-line arguments to the public fields, then ProcessRecord creates a
 * fresh object, assigns each field to the property of the same name, and emits it with
 * WriteObject. The cmdlets keep no state between calls and do no checking or conversion of their
 * own, so any validation comes from PowerShell's Mandatory rules and its type conversion at
 * binding time. The result can be stored in a variable or passed on to another command.
 */
using System.Management.Automation;
using MigrationProxy.WebApi;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Invoked as New-MW_GatewayConfiguration, because the noun string is used as written,
    /// underscore included. For example, New-MW_GatewayConfiguration -AdministrativeUsername u
    /// -AdministrativePassword p emits an object holding those two strings with
    /// UseAdministrativeCredentials false.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GatewayConfiguration"), Description("Creates a(an) GatewayConfiguration.")]
    public class NewMWGatewayConfiguration : PSCmdlet
    {
        /// <summary>
        /// Mandatory in the only parameter set, Field: if it is left out, PowerShell prompts for it
        /// in an interactive session or raises a binding error when it cannot prompt, and
        /// ProcessRecord never runs. Mandatory string parameters also reject null and empty strings
        /// at binding, so this value always reaches the result non-empty.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        /// <summary>
        /// A plain bool rather than a SwitchParameter, so it needs an explicit value such as
        /// -UseAdministrativeCredentials $true; a bare -UseAdministrativeCredentials fails binding.
        /// When omitted it stays false, and that false is copied onto the result.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Runs after binding and builds a new object on each call, so no two emitted
        /// configurations share an instance. Fields are copied without any check of their own.
        /// </summary>
        protected override void ProcessRecord()
        {
            GatewayConfiguration c = new GatewayConfiguration();
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            // Emits the single object to the output pipeline; this cmdlet makes no call beyond
            // creating and writing it.
            WriteObject(c);
        }
    }

    /// <summary>
    /// Same pattern as the gateway cmdlet with an extra optional Url; when Url is omitted, the
    /// property is explicitly set to null instead of being left at whatever the type initialises it
    /// to.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_MsTeamsSourceConfiguration"), Description("Creates a(an) MsTeamsSourceConfiguration.")]
    public class NewMWMsTeamsSourceConfiguration : PSCmdlet
    {
        /// <summary>
        /// Optional, so omitting it copies null, while -Url '' copies an empty string; only
        /// Mandatory string parameters reject empty values at binding.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Assigns all four fields in declaration order, then writes the object; nothing here
        /// depends on that order.
        /// </summary>
        protected override void ProcessRecord()
        {
            MsTeamsSourceConfiguration c = new MsTeamsSourceConfiguration();
            c.Url = Url;
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Unlike the source cmdlets, this one makes UseAdministrativeCredentials Mandatory, so callers
    /// must pass it explicitly, for example -UseAdministrativeCredentials $false, even to get
    /// false.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_MsTeamsDestinationConfiguration"), Description("Creates a(an) MsTeamsDestinationConfiguration.")]
    public class NewMWMsTeamsDestinationConfiguration : PSCmdlet
    {
        /// <summary>
        /// The two Azure strings and UseSharePointOnlineProvidedStorage are independent optional
        /// parameters. No rule in this cmdlet requires the account pair or the flag, so any
        /// combination, including none of them, is accepted and copied.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureAccountKey")]
        public string AzureAccountKey;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureStorageAccountName")]
        public string AzureStorageAccountName;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseSharePointOnlineProvidedStorage")]
        public bool UseSharePointOnlineProvidedStorage;
        /// <summary>
        /// An int field: when omitted it is 0. PowerShell converts the argument at binding, so a
        /// non-numeric value or one outside Int32 such as 3000000000 fails there instead of
        /// reaching ProcessRecord.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "VersionsCountToMigrate")]
        public int VersionsCountToMigrate;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        /// <summary>
        /// A mandatory bool: when it is missing in an interactive session, PowerShell prompts for a
        /// value, and the answer must convert to a Boolean.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies all eight fields one to one; omitted optional values arrive on the result as
        /// null, false or 0.
        /// </summary>
        protected override void ProcessRecord()
        {
            MsTeamsDestinationConfiguration c = new MsTeamsDestinationConfiguration();
            c.AzureAccountKey = AzureAccountKey;
            c.AzureStorageAccountName = AzureStorageAccountName;
            c.UseSharePointOnlineProvidedStorage = UseSharePointOnlineProvidedStorage;
            c.VersionsCountToMigrate = VersionsCountToMigrate;
            c.Url = Url;
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Only TargetDeliveryDomain and the two administrative strings are mandatory; the remaining
    /// thirteen parameters are optional and fall back to null, false or their enum's zero value
    /// when omitted.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_HybridDestinationConfiguration"), Description("Creates a(an) HybridDestinationConfiguration.")]
    public class NewMWHybridDestinationConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "TargetDeliveryDomain")]
        public string TargetDeliveryDomain;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Culture")]
        public string Culture;
        /// <summary>
        /// Enum-typed: PowerShell turns a name string into the ExchangeMailboxArchiveHandling value
        /// and rejects unknown names at binding. When omitted, the field holds the enum's zero
        /// value, and that value is what gets copied.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ExchangeItemType")]
        public ExchangeMailboxArchiveHandling ExchangeItemType;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        /// <summary>
        /// Converted and defaulted the same way as ExchangeItemType, with names checked against
        /// ArchiveSourceType.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ArchiveSourceType")]
        public ArchiveSourceType ArchiveSourceType;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ActiveDirectoryPath")]
        public string ActiveDirectoryPath;
        /// <summary>
        /// Optional, unlike AdministrativePassword, so it may be null or empty on the result;
        /// nothing here pairs it with ActiveDirectoryUsername.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ActiveDirectoryPassword")]
        public string ActiveDirectoryPassword;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ActiveDirectoryUsername")]
        public string ActiveDirectoryUsername;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "SqlConnectionString")]
        public string SqlConnectionString;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "WillIgnoreRegularItems")]
        public bool WillIgnoreRegularItems;
        /// <summary>
        /// Not tied to the three ActiveDirectory strings in this cmdlet: setting the flag without
        /// them, or giving them with the flag false, is accepted and copied as given.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "WillSpecifyActiveDirectory")]
        public bool WillSpecifyActiveDirectory;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ExtractorName")]
        public string ExtractorName;
        /// <summary>
        /// Copied as an ordinary string with no length or format check at this point.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "EncryptionKey")]
        public string EncryptionKey;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies all sixteen fields in declaration order; the emitted object's properties mirror
        /// the bound arguments exactly.
        /// </summary>
        protected override void ProcessRecord()
        {
            HybridDestinationConfiguration c = new HybridDestinationConfiguration();
            c.TargetDeliveryDomain = TargetDeliveryDomain;
            c.AdministrativePassword = AdministrativePassword;
            c.AdministrativeUsername = AdministrativeUsername;
            c.Culture = Culture;
            c.ExchangeItemType = ExchangeItemType;
            c.Url = Url;
            c.ArchiveSourceType = ArchiveSourceType;
            c.ActiveDirectoryPath = ActiveDirectoryPath;
            c.ActiveDirectoryPassword = ActiveDirectoryPassword;
            c.ActiveDirectoryUsername = ActiveDirectoryUsername;
            c.SqlConnectionString = SqlConnectionString;
            c.WillIgnoreRegularItems = WillIgnoreRegularItems;
            c.WillSpecifyActiveDirectory = WillSpecifyActiveDirectory;
            c.ExtractorName = ExtractorName;
            c.EncryptionKey = EncryptionKey;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// A Google-side builder that takes three mandatory strings plus two optional handling enums
    /// and the credentials flag.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GSuiteConfiguration"), Description("Creates a(an) GSuiteConfiguration.")]
    public class NewMWGSuiteConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        /// <summary>
        /// CredentialsFileName and Credentials are separate mandatory strings. This cmdlet opens no
        /// file, so both values are copied as given and nothing ties the name to the Credentials
        /// content.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "CredentialsFileName")]
        public string CredentialsFileName;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "Credentials")]
        public string Credentials;
        /// <summary>
        /// Both enum parameters default to their type's zero value when omitted; an unknown name
        /// for either fails at binding.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AllMailFolderHandling")]
        public AllMailFolderHandling AllMailFolderHandling;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "ContactHandling")]
        public ContactHandling ContactHandling;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Builds the object from the six bound fields; no field is derived from another.
        /// </summary>
        protected override void ProcessRecord()
        {
            GSuiteConfiguration c = new GSuiteConfiguration();
            c.AdministrativeUsername = AdministrativeUsername;
            c.CredentialsFileName = CredentialsFileName;
            c.Credentials = Credentials;
            c.AllMailFolderHandling = AllMailFolderHandling;
            c.ContactHandling = ContactHandling;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Same fields and mandatory rules as New-MW_MsTeamsSourceConfiguration; only the produced type
    /// differs, so a change to one parameter list may need mirroring in the other.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_MsTeamsSourceParallelConfiguration"), Description("Creates a(an) MsTeamsSourceParallelConfiguration.")]
    public class NewMWMsTeamsSourceParallelConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies the four fields unchanged, exactly as the non-parallel source cmdlet does.
        /// </summary>
        protected override void ProcessRecord()
        {
            MsTeamsSourceParallelConfiguration c = new MsTeamsSourceParallelConfiguration();
            c.Url = Url;
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Matches New-MW_MsTeamsDestinationConfiguration plus an optional DisplayTimezone string,
    /// including the mandatory UseAdministrativeCredentials.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_MsTeamsDestinationParallelConfiguration"), Description("Creates a(an) MsTeamsDestinationParallelConfiguration.")]
    public class NewMWMsTeamsDestinationParallelConfiguration : PSCmdlet
    {
        /// <summary>
        /// Passed through as free text; this cmdlet does not check that it names a real time zone,
        /// and omitting it copies null.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "DisplayTimezone")]
        public string DisplayTimezone;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureAccountKey")]
        public string AzureAccountKey;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureStorageAccountName")]
        public string AzureStorageAccountName;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseSharePointOnlineProvidedStorage")]
        public bool UseSharePointOnlineProvidedStorage;
        /// <summary>
        /// No range check here: a negative number such as -5 binds and is copied unchanged.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "VersionsCountToMigrate")]
        public int VersionsCountToMigrate;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies nine fields; DisplayTimezone is assigned first, but the order has no effect
        /// inside this cmdlet.
        /// </summary>
        protected override void ProcessRecord()
        {
            MsTeamsDestinationParallelConfiguration c = new MsTeamsDestinationParallelConfiguration();
            c.DisplayTimezone = DisplayTimezone;
            c.AzureAccountKey = AzureAccountKey;
            c.AzureStorageAccountName = AzureStorageAccountName;
            c.UseSharePointOnlineProvidedStorage = UseSharePointOnlineProvidedStorage;
            c.VersionsCountToMigrate = VersionsCountToMigrate;
            c.Url = Url;
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Same three mandatory Google credential strings as New-MW_GSuiteConfiguration, without the
    /// handling enums.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GoogleDriveCustomerTenantConfiguration"), Description("Creates a(an) GoogleDriveCustomerTenantConfiguration.")]
    public class NewMWGoogleDriveCustomerTenantConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "CredentialsFileName")]
        public string CredentialsFileName;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "Credentials")]
        public string Credentials;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies the four fields and emits one object per call.
        /// </summary>
        protected override void ProcessRecord()
        {
            GoogleDriveCustomerTenantConfiguration c = new GoogleDriveCustomerTenantConfiguration();
            c.AdministrativeUsername = AdministrativeUsername;
            c.CredentialsFileName = CredentialsFileName;
            c.Credentials = Credentials;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Identical parameter list and mandatory rules to New-MW_MsTeamsDestinationConfiguration,
    /// producing a SharePointBetaConfiguration instead.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_SharePointBetaConfiguration"), Description("Creates a(an) SharePointBetaConfiguration.")]
    public class NewMWSharePointBetaConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureAccountKey")]
        public string AzureAccountKey;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureStorageAccountName")]
        public string AzureStorageAccountName;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseSharePointOnlineProvidedStorage")]
        public bool UseSharePointOnlineProvidedStorage;
        /// <summary>
        /// Defaults to 0 when omitted; any Int32 is accepted and copied without a bound check.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "VersionsCountToMigrate")]
        public int VersionsCountToMigrate;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies the eight destination-style fields one to one.
        /// </summary>
        protected override void ProcessRecord()
        {
            SharePointBetaConfiguration c = new SharePointBetaConfiguration();
            c.AzureAccountKey = AzureAccountKey;
            c.AzureStorageAccountName = AzureStorageAccountName;
            c.UseSharePointOnlineProvidedStorage = UseSharePointOnlineProvidedStorage;
            c.VersionsCountToMigrate = VersionsCountToMigrate;
            c.Url = Url;
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// A third builder with the eight-field destination parameter list;
    /// UseAdministrativeCredentials is again mandatory.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_MsTeamsDestinationTeamsImportApiConfiguration"), Description("Creates a(an) MsTeamsDestinationTeamsImportApiConfiguration.")]
    public class NewMWMsTeamsDestinationTeamsImportApiConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureAccountKey")]
        public string AzureAccountKey;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "AzureStorageAccountName")]
        public string AzureStorageAccountName;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseSharePointOnlineProvidedStorage")]
        public bool UseSharePointOnlineProvidedStorage;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "VersionsCountToMigrate")]
        public int VersionsCountToMigrate;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "Url")]
        public string Url;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Assigns each bound field to its matching property and writes the result.
        /// </summary>
        protected override void ProcessRecord()
        {
            MsTeamsDestinationTeamsImportApiConfiguration c = new MsTeamsDestinationTeamsImportApiConfiguration();
            c.AzureAccountKey = AzureAccountKey;
            c.AzureStorageAccountName = AzureStorageAccountName;
            c.UseSharePointOnlineProvidedStorage = UseSharePointOnlineProvidedStorage;
            c.VersionsCountToMigrate = VersionsCountToMigrate;
            c.Url = Url;
            c.AdministrativeUsername = AdministrativeUsername;
            c.AdministrativePassword = AdministrativePassword;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Extends the Google credential trio with MigrateSharedDriveMembership and
    /// VersionsCountToMigrate, both optional and defaulting to false and 0.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GoogleSharedDriveConfiguration"), Description("Creates a(an) GoogleSharedDriveConfiguration.")]
    public class NewMWGoogleSharedDriveConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "CredentialsFileName")]
        public string CredentialsFileName;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "Credentials")]
        public string Credentials;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "MigrateSharedDriveMembership")]
        public bool MigrateSharedDriveMembership;
        /// <summary>
        /// An optional int, so omitting it and passing 0 give the same result; the two cases cannot
        /// be told apart.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "VersionsCountToMigrate")]
        public int VersionsCountToMigrate;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Copies six fields; the two sharing options come through as given or at their defaults.
        /// </summary>
        protected override void ProcessRecord()
        {
            GoogleSharedDriveConfiguration c = new GoogleSharedDriveConfiguration();
            c.AdministrativeUsername = AdministrativeUsername;
            c.CredentialsFileName = CredentialsFileName;
            c.Credentials = Credentials;
            c.MigrateSharedDriveMembership = MigrateSharedDriveMembership;
            c.VersionsCountToMigrate = VersionsCountToMigrate;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(c);
        }
    }

    /// <summary>
    /// Same parameters and mandatory rules as New-MW_GoogleDriveCustomerTenantConfiguration, but
    /// the emitted object is a GoogleGroupsConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GoogleGroupsConfiguration"), Description("Creates a(an) GoogleGroupsConfiguration.")]
    public class NewMWGoogleGroupsConfiguration : PSCmdlet
    {
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "CredentialsFileName")]
        public string CredentialsFileName;
        [Parameter(Mandatory = true, ParameterSetName = "Field", HelpMessage = "Credentials")]
        public string Credentials;
        [Parameter(Mandatory = false, ParameterSetName = "Field", HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// Builds a new GoogleGroupsConfiguration on each call from the four bound fields.
        /// </summary>
        protected override void ProcessRecord()
        {
            GoogleGroupsConfiguration c = new GoogleGroupsConfiguration();
            c.AdministrativeUsername = AdministrativeUsername;
            c.CredentialsFileName = CredentialsFileName;
            c.Credentials = Credentials;
            c.UseAdministrativeCredentials = UseAdministrativeCredentials;
            // Writes the finished object as this cmdlet's only output.
            WriteObject(c);
        }
    }
}
