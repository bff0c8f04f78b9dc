/*
 * Defines a family of PowerShell cmdlets, one per configuration type from MigrationProxy.WebApi,
 * each turning its bound arguments into a new configuration object that it writes to the pipeline.
 * The PowerShell runtime binds named arguments to the public fields marked with Parameter. It then
 * calls ProcessRecord, which copies each field onto the property of the same name on a fresh
 * object and hands it to WriteObject. No state is shared between the cmdlets. Optional parameters
 * that are left out keep their C# defaults, so the objects receive null strings, false, zero, or
 * an enum's zero value.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Management.Automation;
    using MigrationProxy.WebApi;

    /// <summary>
    /// The verb and noun combine into the command name New-MW_SharePointConfiguration, so changing
    /// the noun here renames the command for every script that calls it.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_SharePointConfiguration")]
    [System.ComponentModel.Description("Creates a(an) SharePointConfiguration.")]
    public class NewMWSharePointConfiguration : PSCmdlet
    {
        /// <summary>
        /// Every parameter in the file belongs to the single parameter set named Field, so
        /// PowerShell never has to choose between sets. Mandatory = true makes the runtime prompt
        /// for, or fail the call without, Url, AdministrativeUsername and AdministrativePassword
        /// before ProcessRecord runs.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        /// <summary>
        /// Declared as System.Boolean rather than SwitchParameter, so callers must pass an explicit
        /// value such as -UseAdministrativeCredentials $true. When the parameter is omitted, the
        /// field stays false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Called by the runtime after binding. It builds a new object on each call instead of
        /// reusing one, so no emitted configuration shares an instance with an earlier one.
        /// </summary>
        protected override void ProcessRecord()
        {
            SharePointConfiguration item = new SharePointConfiguration();
            item.Url = Url;
            item.AdministrativeUsername = AdministrativeUsername;
            item.AdministrativePassword = AdministrativePassword;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            // The object is written to the pipeline rather than returned, so callers capture it
            // with assignment or pass it on to the next command.
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces the command New-MW_SonianArchiveConfiguration. Its three string identifiers are all
    /// mandatory, and the credentials flag is optional.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_SonianArchiveConfiguration")]
    [System.ComponentModel.Description("Creates a(an) SonianArchiveConfiguration.")]
    public class NewMWSonianArchiveConfiguration : PSCmdlet
    {
        /// <summary>
        /// Mandatory string parameters without AllowNull or AllowEmptyString cause PowerShell to
        /// reject $null or an empty string here. The cmdlet itself performs no further checks on
        /// the format of these values.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CustomerId", DontShow = false)]
        public System.String CustomerId;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CustomerSaUuid", DontShow = false)]
        public System.String CustomerSaUuid;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CustomerPublicUrl", DontShow = false)]
        public System.String CustomerPublicUrl;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// The three identifiers and the flag are copied unchanged onto a new
        /// SonianArchiveConfiguration and emitted. Nothing is trimmed or parsed on the way.
        /// </summary>
        protected override void ProcessRecord()
        {
            SonianArchiveConfiguration item = new SonianArchiveConfiguration();
            item.CustomerId = CustomerId;
            item.CustomerSaUuid = CustomerSaUuid;
            item.CustomerPublicUrl = CustomerPublicUrl;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_EmlConfiguration, which needs AccessKey, SecretKey and ContainerName on
    /// every call.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_EmlConfiguration")]
    [System.ComponentModel.Description("Creates a(an) EmlConfiguration.")]
    public class NewMWEmlConfiguration : PSCmdlet
    {
        /// <summary>
        /// The keys arrive as ordinary strings from the command line and are stored as such on the
        /// emitted object. PowerShell's mandatory-parameter binding refuses empty or null arguments
        /// for them.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AccessKey", DontShow = false)]
        public System.String AccessKey;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "SecretKey", DontShow = false)]
        public System.String SecretKey;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "ContainerName", DontShow = false)]
        public System.String ContainerName;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// The copying order matches the field order. A field added to this class without a
        /// matching assignment here would be bound and then silently dropped.
        /// </summary>
        protected override void ProcessRecord()
        {
            EmlConfiguration item = new EmlConfiguration();
            item.AccessKey = AccessKey;
            item.SecretKey = SecretKey;
            item.ContainerName = ContainerName;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_GoogleSitesConfiguration. Url and AdminEmailAddress are required, while
    /// Domains and the flag may be omitted.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_GoogleSitesConfiguration")]
    [System.ComponentModel.Description("Creates a(an) GoogleSitesConfiguration.")]
    public class NewMWGoogleSitesConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdminEmailAddress", DontShow = false)]
        public System.String AdminEmailAddress;
        /// <summary>
        /// Domains is a single string rather than an array, and it is passed through exactly as
        /// typed. When it is omitted, the object's Domains is null.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Domains", DontShow = false)]
        public System.String Domains;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Builds the GoogleSitesConfiguration from the four bound fields and emits it once per
        /// invocation of ProcessRecord.
        /// </summary>
        protected override void ProcessRecord()
        {
            GoogleSitesConfiguration item = new GoogleSitesConfiguration();
            item.Url = Url;
            item.AdminEmailAddress = AdminEmailAddress;
            item.Domains = Domains;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_ExchangePublicFolderConfiguration, the widest cmdlet in the file with
    /// sixteen parameters. Only Url, AdministrativeUsername and AdministrativePassword among them
    /// are mandatory.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_ExchangePublicFolderConfiguration")]
    [System.ComponentModel.Description("Creates a(an) ExchangePublicFolderConfiguration.")]
    public class NewMWExchangePublicFolderConfiguration : PSCmdlet
    {
        /// <summary>
        /// For enum-typed parameters, PowerShell converts a name typed by the caller, such as a
        /// member name of ExchangeFolderPermissionMigrationOptions, into the enum value and rejects
        /// names it cannot match. When the parameter is omitted, the field holds default(T), the
        /// value whose underlying number is zero.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "PermissionMigrationOptions", DontShow = false)]
        public ExchangeFolderPermissionMigrationOptions PermissionMigrationOptions;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        /// <summary>
        /// Culture is a free string with no validation here, so whatever text is given reaches the
        /// object untouched.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture", DontShow = false)]
        public System.String Culture;
        /// <summary>
        /// The parameter is named ExchangeItemType but typed as ExchangeMailboxArchiveHandling.
        /// Callers must therefore supply members of that enum under this parameter name.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType", DontShow = false)]
        public ExchangeMailboxArchiveHandling ExchangeItemType;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType", DontShow = false)]
        public ArchiveSourceType ArchiveSourceType;
        /// <summary>
        /// The three ActiveDirectory strings are independent optional parameters. Nothing here
        /// requires them to be given together, or ties them to WillSpecifyActiveDirectory.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath", DontShow = false)]
        public System.String ActiveDirectoryPath;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword", DontShow = false)]
        public System.String ActiveDirectoryPassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername", DontShow = false)]
        public System.String ActiveDirectoryUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString", DontShow = false)]
        public System.String SqlConnectionString;
        /// <summary>
        /// Like every Boolean here, these need an explicit $true or $false when given and default
        /// to false when omitted.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems", DontShow = false)]
        public System.Boolean WillIgnoreRegularItems;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory", DontShow = false)]
        public System.Boolean WillSpecifyActiveDirectory;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName", DontShow = false)]
        public System.String ExtractorName;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey", DontShow = false)]
        public System.String EncryptionKey;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies all sixteen fields onto a new ExchangePublicFolderConfiguration in declaration
        /// order. Adding a parameter requires a matching assignment here, or its value never leaves
        /// the cmdlet.
        /// </summary>
        protected override void ProcessRecord()
        {
            ExchangePublicFolderConfiguration item = new ExchangePublicFolderConfiguration();
            item.PermissionMigrationOptions = PermissionMigrationOptions;
            item.AdministrativePassword = AdministrativePassword;
            item.AdministrativeUsername = AdministrativeUsername;
            item.Culture = Culture;
            item.ExchangeItemType = ExchangeItemType;
            item.Url = Url;
            item.ArchiveSourceType = ArchiveSourceType;
            item.ActiveDirectoryPath = ActiveDirectoryPath;
            item.ActiveDirectoryPassword = ActiveDirectoryPassword;
            item.ActiveDirectoryUsername = ActiveDirectoryUsername;
            item.SqlConnectionString = SqlConnectionString;
            item.WillIgnoreRegularItems = WillIgnoreRegularItems;
            item.WillSpecifyActiveDirectory = WillSpecifyActiveDirectory;
            item.ExtractorName = ExtractorName;
            item.EncryptionKey = EncryptionKey;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_DynamicsCrmConfiguration. All four parameters are optional, so a bare call
    /// emits an object with null Url and credentials and the flag set to false.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_DynamicsCrmConfiguration")]
    [System.ComponentModel.Description("Creates a(an) DynamicsCrmConfiguration.")]
    public class NewMWDynamicsCrmConfiguration : PSCmdlet
    {
        /// <summary>
        /// Because nothing is mandatory here, PowerShell never prompts. Missing values surface only
        /// later, in whatever consumes the emitted object.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies Url, both credentials and the flag onto a new DynamicsCrmConfiguration and writes
        /// it out.
        /// </summary>
        protected override void ProcessRecord()
        {
            DynamicsCrmConfiguration item = new DynamicsCrmConfiguration();
            item.Url = Url;
            item.AdministrativeUsername = AdministrativeUsername;
            item.AdministrativePassword = AdministrativePassword;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_SalesforceCrmConfiguration. As with the Dynamics cmdlet, every parameter is
    /// optional and a bare call yields nulls and false.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_SalesforceCrmConfiguration")]
    [System.ComponentModel.Description("Creates a(an) SalesforceCrmConfiguration.")]
    public class NewMWSalesforceCrmConfiguration : PSCmdlet
    {
        /// <summary>
        /// Token is an optional plain string, independent of the username and password. Any
        /// combination of the three may be supplied.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Token", DontShow = false)]
        public System.String Token;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies Token, both credentials and the flag onto a new SalesforceCrmConfiguration before
        /// emitting it.
        /// </summary>
        protected override void ProcessRecord()
        {
            SalesforceCrmConfiguration item = new SalesforceCrmConfiguration();
            item.Token = Token;
            item.AdministrativeUsername = AdministrativeUsername;
            item.AdministrativePassword = AdministrativePassword;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_SharePointOnlineConfiguration. It is the only cmdlet here in which
    /// UseAdministrativeCredentials is mandatory.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_SharePointOnlineConfiguration")]
    [System.ComponentModel.Description("Creates a(an) SharePointOnlineConfiguration.")]
    public class NewMWSharePointOnlineConfiguration : PSCmdlet
    {
        /// <summary>
        /// The Azure account key and storage account name are optional strings. Nothing here links
        /// them to UseSharePointOnlineProvidedStorage.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureAccountKey", DontShow = false)]
        public System.String AzureAccountKey;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureStorageAccountName", DontShow = false)]
        public System.String AzureStorageAccountName;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSharePointOnlineProvidedStorage", DontShow = false)]
        public System.Boolean UseSharePointOnlineProvidedStorage;
        /// <summary>
        /// An Int32 parameter that is omitted stays 0. No range attribute is present, so PowerShell
        /// also accepts negative numbers such as -1 and passes them through.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "VersionsCountToMigrate", DontShow = false)]
        public System.Int32 VersionsCountToMigrate;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        /// <summary>
        /// Being mandatory, this Boolean must be given on every call, and $false satisfies the
        /// requirement just as $true does. Without it, the runtime prompts for or rejects the
        /// command.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies all eight fields onto a new SharePointOnlineConfiguration, including the Int32
        /// count exactly as bound, and emits it.
        /// </summary>
        protected override void ProcessRecord()
        {
            SharePointOnlineConfiguration item = new SharePointOnlineConfiguration();
            item.AzureAccountKey = AzureAccountKey;
            item.AzureStorageAccountName = AzureStorageAccountName;
            item.UseSharePointOnlineProvidedStorage = UseSharePointOnlineProvidedStorage;
            item.VersionsCountToMigrate = VersionsCountToMigrate;
            item.Url = Url;
            item.AdministrativeUsername = AdministrativeUsername;
            item.AdministrativePassword = AdministrativePassword;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_WorkMailConfiguration. Its sixteen parameters mirror the Exchange public
    /// folder cmdlet, with WorkMailRegion replacing PermissionMigrationOptions, and here every one
    /// of them is optional.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_WorkMailConfiguration")]
    [System.ComponentModel.Description("Creates a(an) WorkMailConfiguration.")]
    public class NewMWWorkMailConfiguration : PSCmdlet
    {
        /// <summary>
        /// When WorkMailRegion is omitted, it stays at the WorkMailRegion member whose value is
        /// zero. A name that does not match any member fails binding.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WorkMailRegion", DontShow = false)]
        public WorkMailRegion WorkMailRegion;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture", DontShow = false)]
        public System.String Culture;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType", DontShow = false)]
        public ExchangeMailboxArchiveHandling ExchangeItemType;
        /// <summary>
        /// Url is optional in this cmdlet even though the Exchange public folder cmdlet requires
        /// it. A call without it emits an object whose Url is null.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType", DontShow = false)]
        public ArchiveSourceType ArchiveSourceType;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath", DontShow = false)]
        public System.String ActiveDirectoryPath;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword", DontShow = false)]
        public System.String ActiveDirectoryPassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername", DontShow = false)]
        public System.String ActiveDirectoryUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString", DontShow = false)]
        public System.String SqlConnectionString;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems", DontShow = false)]
        public System.Boolean WillIgnoreRegularItems;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory", DontShow = false)]
        public System.Boolean WillSpecifyActiveDirectory;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName", DontShow = false)]
        public System.String ExtractorName;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey", DontShow = false)]
        public System.String EncryptionKey;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies every bound field onto a new WorkMailConfiguration in declaration order. Any
        /// parameter added above needs its own line here.
        /// </summary>
        protected override void ProcessRecord()
        {
            WorkMailConfiguration item = new WorkMailConfiguration();
            item.WorkMailRegion = WorkMailRegion;
            item.AdministrativePassword = AdministrativePassword;
            item.AdministrativeUsername = AdministrativeUsername;
            item.Culture = Culture;
            item.ExchangeItemType = ExchangeItemType;
            item.Url = Url;
            item.ArchiveSourceType = ArchiveSourceType;
            item.ActiveDirectoryPath = ActiveDirectoryPath;
            item.ActiveDirectoryPassword = ActiveDirectoryPassword;
            item.ActiveDirectoryUsername = ActiveDirectoryUsername;
            item.SqlConnectionString = SqlConnectionString;
            item.WillIgnoreRegularItems = WillIgnoreRegularItems;
            item.WillSpecifyActiveDirectory = WillSpecifyActiveDirectory;
            item.ExtractorName = ExtractorName;
            item.EncryptionKey = EncryptionKey;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_AzureSubscriptionConfiguration, which requires the username, password and
    /// SubscriptionId on every call.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_AzureSubscriptionConfiguration")]
    [System.ComponentModel.Description("Creates a(an) AzureSubscriptionConfiguration.")]
    public class NewMWAzureSubscriptionConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        /// <summary>
        /// SubscriptionId is kept as a string and is not parsed, for example as a Guid. Any
        /// non-empty text passes binding.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "SubscriptionId", DontShow = false)]
        public System.String SubscriptionId;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies the three mandatory strings and the optional flag onto a new
        /// AzureSubscriptionConfiguration and emits it.
        /// </summary>
        protected override void ProcessRecord()
        {
            AzureSubscriptionConfiguration item = new AzureSubscriptionConfiguration();
            item.AdministrativeUsername = AdministrativeUsername;
            item.AdministrativePassword = AdministrativePassword;
            item.SubscriptionId = SubscriptionId;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_ActiveDirectoryForestConfiguration. None of its five parameters is
    /// mandatory.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_ActiveDirectoryForestConfiguration")]
    [System.ComponentModel.Description("Creates a(an) ActiveDirectoryForestConfiguration.")]
    public class NewMWActiveDirectoryForestConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "RootDomain", DontShow = false)]
        public System.String RootDomain;
        /// <summary>
        /// Mode is a plain string rather than an enum, so PowerShell checks no value here and any
        /// text reaches the object.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Mode", DontShow = false)]
        public System.String Mode;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "DomainNamingMaster", DontShow = false)]
        public System.String DomainNamingMaster;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SchemaMaster", DontShow = false)]
        public System.String SchemaMaster;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies the four forest strings and the flag onto a new
        /// ActiveDirectoryForestConfiguration before writing it out.
        /// </summary>
        protected override void ProcessRecord()
        {
            ActiveDirectoryForestConfiguration item = new ActiveDirectoryForestConfiguration();
            item.RootDomain = RootDomain;
            item.Mode = Mode;
            item.DomainNamingMaster = DomainNamingMaster;
            item.SchemaMaster = SchemaMaster;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_VSphereConfiguration. Only AdministrativeUsername is mandatory, so a call
    /// may omit the server name, the address, the port and even the password.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_VSphereConfiguration")]
    [System.ComponentModel.Description("Creates a(an) VSphereConfiguration.")]
    public class NewMWVSphereConfiguration : PSCmdlet
    {
        /// <summary>
        /// ServerName and ServerIPAddress are separate optional strings. Either, both or neither
        /// may be given, and the address text is not parsed here.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ServerName", DontShow = false)]
        public System.String ServerName;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ServerIPAddress", DontShow = false)]
        public System.String ServerIPAddress;
        /// <summary>
        /// An omitted Port stays 0, and without a range attribute any Int32 value, such as 70000,
        /// binds without complaint.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Port", DontShow = false)]
        public System.Int32 Port;
        /// <summary>
        /// UseHttps is a Boolean, so enabling it takes -UseHttps $true. Omitting it leaves false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseHttps", DontShow = false)]
        public System.Boolean UseHttps;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public System.String AdministrativeUsername;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public System.String AdministrativePassword;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies all seven fields onto a new VSphereConfiguration, including Port and UseHttps
        /// exactly as bound, and emits it.
        /// </summary>
        protected override void ProcessRecord()
        {
            VSphereConfiguration item = new VSphereConfiguration();
            item.ServerName = ServerName;
            item.ServerIPAddress = ServerIPAddress;
            item.Port = Port;
            item.UseHttps = UseHttps;
            item.AdministrativeUsername = AdministrativeUsername;
            item.AdministrativePassword = AdministrativePassword;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_NetworkConfiguration, whose only parameter is the credentials flag. Calling
    /// it with no arguments emits an object whose flag is false.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_NetworkConfiguration")]
    [System.ComponentModel.Description("Creates a(an) NetworkConfiguration.")]
    public class NewMWNetworkConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Only UseAdministrativeCredentials is set on the new NetworkConfiguration. Any other
        /// properties keep whatever the object's constructor gives them.
        /// </summary>
        protected override void ProcessRecord()
        {
            NetworkConfiguration item = new NetworkConfiguration();
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }

    /// <summary>
    /// Produces New-MW_GenericConfiguration. Username and Password are required, while Url and the
    /// flag are optional.
    /// </summary>
    [System.Management.Automation.CmdletAttribute("New", "MW_GenericConfiguration")]
    [System.ComponentModel.Description("Creates a(an) GenericConfiguration.")]
    public class NewMWGenericConfiguration : PSCmdlet
    {
        /// <summary>
        /// These parameters are named Username and Password, not AdministrativeUsername and
        /// AdministrativePassword as in the other cmdlets, so callers must use these exact names.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Username", DontShow = false)]
        public System.String Username;
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Password", DontShow = false)]
        public System.String Password;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public System.String Url;
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public System.Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Copies the two credentials, the optional Url and the flag onto a new
        /// GenericConfiguration and writes it to the pipeline.
        /// </summary>
        protected override void ProcessRecord()
        {
            GenericConfiguration item = new GenericConfiguration();
            item.Username = Username;
            item.Password = Password;
            item.Url = Url;
            item.UseAdministrativeCredentials = UseAdministrativeCredentials;
            WriteObject(item);
        }
    }
}
