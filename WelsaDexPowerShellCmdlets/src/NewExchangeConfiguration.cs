/*
 * Defines a family of New-MW_*Configuration cmdlets, each of which builds one configuration object
 * in memory from its parameters and writes it to the pipeline. None of them sends a request or
 * uses a Ticket: they derive from PSCmdlet directly, and ProcessRecord only copies each parameter
 * field onto a fresh object. All parameters belong to the single parameter set Field, and any
 * parameter the caller omits is copied as its type's default, such as null for String, false for
 * Boolean, 0 for Int32 and the default member for an enum. Mandatory parameters are enforced by
 * PowerShell's binder before ProcessRecord runs.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using MigrationProxy.WebApi;
    using System;
    using System.ComponentModel;
    using System.Management.Automation;
    using System.Management.Automation.Host;

    /// <summary>
    /// Creates a(an) ExchangeConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_ExchangeConfiguration")]
    [Description("Creates a(an) ExchangeConfiguration.")]
    public class NewMWExchangeConfiguration : PSCmdlet
    {
        /// <summary>
        /// The administrative username and password are copied as plain strings.
        /// UseAdministrativeCredentials further down is a separate flag and is not derived from
        /// whether these two are set.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public String AdministrativePassword;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public String AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture", DontShow = false)]
        public String Culture;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType", DontShow = false)]
        public ExchangeMailboxArchiveHandling ExchangeItemType;

        /// <summary>
        /// Url is this cmdlet's only mandatory parameter, so PowerShell asks for or rejects a
        /// missing value; every other field may arrive unset.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public String Url;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType", DontShow = false)]
        public ArchiveSourceType ArchiveSourceType;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath", DontShow = false)]
        public String ActiveDirectoryPath;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword", DontShow = false)]
        public String ActiveDirectoryPassword;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername", DontShow = false)]
        public String ActiveDirectoryUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString", DontShow = false)]
        public String SqlConnectionString;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems", DontShow = false)]
        public Boolean WillIgnoreRegularItems;

        /// <summary>
        /// WillSpecifyActiveDirectory and the ActiveDirectory path, username and password are
        /// copied independently. Giving the path without the flag, or the flag without the path, is
        /// passed through to the object as supplied.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory", DontShow = false)]
        public Boolean WillSpecifyActiveDirectory;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName", DontShow = false)]
        public String ExtractorName;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey", DontShow = false)]
        public String EncryptionKey;

        /// <summary>
        /// Declared as Boolean rather than SwitchParameter, here and in every cmdlet below, so
        /// callers write -UseAdministrativeCredentials $true; the bare name with no value is a
        /// missing-argument error.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// No parameter takes pipeline input, so ProcessRecord runs once per invocation and emits
        /// exactly one ExchangeConfiguration holding all fifteen copied values.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new ExchangeConfiguration();
            entityNew.AdministrativePassword = this.AdministrativePassword;
            entityNew.AdministrativeUsername = this.AdministrativeUsername;
            entityNew.Culture = this.Culture;
            entityNew.ExchangeItemType = this.ExchangeItemType;
            entityNew.Url = this.Url;
            entityNew.ArchiveSourceType = this.ArchiveSourceType;
            entityNew.ActiveDirectoryPath = this.ActiveDirectoryPath;
            entityNew.ActiveDirectoryPassword = this.ActiveDirectoryPassword;
            entityNew.ActiveDirectoryUsername = this.ActiveDirectoryUsername;
            entityNew.SqlConnectionString = this.SqlConnectionString;
            entityNew.WillIgnoreRegularItems = this.WillIgnoreRegularItems;
            entityNew.WillSpecifyActiveDirectory = this.WillSpecifyActiveDirectory;
            entityNew.ExtractorName = this.ExtractorName;
            entityNew.EncryptionKey = this.EncryptionKey;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // WriteObject without the enumerate flag emits the configuration as a single object.
            // For example, $cfg = New-MW_ExchangeConfiguration -Url $u stores one object whose
            // other fourteen fields hold their defaults.
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) GoogleMailboxConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GoogleMailboxConfiguration")]
    [Description("Creates a(an) GoogleMailboxConfiguration.")]
    public class NewMWGoogleMailboxConfiguration : PSCmdlet
    {
        /// <summary>
        /// When omitted, this enum is copied as its default member, which the resulting object
        /// cannot tell apart from an explicit choice of that member; the same holds for
        /// ContactHandling.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AllMailFolderHandling", DontShow = false)]
        public AllMailFolderHandling AllMailFolderHandling;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContactHandling", DontShow = false)]
        public ContactHandling ContactHandling;

        /// <summary>
        /// Domains is one String copied as given; nothing here splits or checks it as a list.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Domains", DontShow = false)]
        public String Domains;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public String AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// No parameter of this cmdlet is mandatory, so a bare call writes a
        /// GoogleMailboxConfiguration holding only defaults.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new GoogleMailboxConfiguration();
            entityNew.AllMailFolderHandling = this.AllMailFolderHandling;
            entityNew.ContactHandling = this.ContactHandling;
            entityNew.Domains = this.Domains;
            entityNew.AdministrativeUsername = this.AdministrativeUsername;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) HostConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_HostConfiguration")]
    [Description("Creates a(an) HostConfiguration.")]
    public class NewMWHostConfiguration : PSCmdlet
    {
        /// <summary>
        /// This property hides PSCmdlet.Host. Inside this class this.Host is the server name string,
        /// not the PowerShell host UI, so no prompting through this.Host.UI is possible here.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Host", DontShow = false)]
        public String Host { get; set; }

        /// <summary>
        /// Plain Int32, so an omitted port is copied as 0 and looks the same as an explicit -Port
        /// 0.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Port", DontShow = false)]
        public Int32 Port;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSsl", DontShow = false)]
        public Boolean UseSsl;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// For example, -Host $server -Port 993 -UseSsl $true yields Port 993 and UseSsl true,
        /// while leaving out -UseSsl gives false.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new HostConfiguration();
            // this.Host reads the string parameter declared above, not the PowerShell host.
            entityNew.Host = this.Host;
            entityNew.Port = this.Port;
            entityNew.UseSsl = this.UseSsl;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) GroupWiseConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GroupWiseConfiguration")]
    [Description("Creates a(an) GroupWiseConfiguration.")]
    public class NewMWGroupWiseConfiguration : PSCmdlet
    {
        /// <summary>
        /// Url is mandatory; TrustedAppKey and the credentials flag are optional and reach the
        /// object as null and false when omitted.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public String Url;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "TrustedAppKey", DontShow = false)]
        public String TrustedAppKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        protected override void ProcessRecord()
        {
            var entityNew = new GroupWiseConfiguration();
            entityNew.Url = this.Url;
            entityNew.TrustedAppKey = this.TrustedAppKey;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) ZimbraConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_ZimbraConfiguration")]
    [Description("Creates a(an) ZimbraConfiguration.")]
    public class NewMWZimbraConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public String AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public String AdministrativePassword;

        /// <summary>
        /// Url is the only mandatory value. The administrative username and password stay optional
        /// and are copied as null when omitted, regardless of UseAdministrativeCredentials.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public String Url;

        /// <summary>
        /// MigrateSuggestedContacts defaults to false, so suggested contacts are only flagged when
        /// the caller passes $true.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "MigrateSuggestedContacts", DontShow = false)]
        public Boolean MigrateSuggestedContacts;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        protected override void ProcessRecord()
        {
            var entityNew = new ZimbraConfiguration();
            entityNew.AdministrativeUsername = this.AdministrativeUsername;
            entityNew.AdministrativePassword = this.AdministrativePassword;
            entityNew.Url = this.Url;
            entityNew.MigrateSuggestedContacts = this.MigrateSuggestedContacts;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) ExtractorConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_ExtractorConfiguration")]
    [Description("Creates a(an) ExtractorConfiguration.")]
    public class NewMWExtractorConfiguration : PSCmdlet
    {
        /// <summary>
        /// Both ExtractorName and EncryptionKey are mandatory here, while the Exchange cmdlet above
        /// accepts the same two names as optional fields.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "ExtractorName", DontShow = false)]
        public String ExtractorName;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "EncryptionKey", DontShow = false)]
        public String EncryptionKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Writes one ExtractorConfiguration. Because both strings are mandatory, the binder has
        /// already obtained them before this runs.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new ExtractorConfiguration();
            entityNew.ExtractorName = this.ExtractorName;
            entityNew.EncryptionKey = this.EncryptionKey;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) AwsArchiveConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_AwsArchiveConfiguration")]
    [Description("Creates a(an) AwsArchiveConfiguration.")]
    public class NewMWAwsArchiveConfiguration : PSCmdlet
    {
        /// <summary>
        /// All four storage values are mandatory, so the binder asks for any that are missing; only
        /// UseAdministrativeCredentials may be left out.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AccessKey", DontShow = false)]
        public String AccessKey;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "SecretKey", DontShow = false)]
        public String SecretKey;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "BucketName", DontShow = false)]
        public String BucketName;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "RootArchiveFolder", DontShow = false)]
        public String RootArchiveFolder;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Values are copied exactly as supplied. For example, a RootArchiveFolder given with or
        /// without a trailing separator reaches the object unchanged, since nothing here normalises
        /// it.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new AwsArchiveConfiguration();
            entityNew.AccessKey = this.AccessKey;
            entityNew.SecretKey = this.SecretKey;
            entityNew.BucketName = this.BucketName;
            entityNew.RootArchiveFolder = this.RootArchiveFolder;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) GoogleDriveConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_GoogleDriveConfiguration")]
    [Description("Creates a(an) GoogleDriveConfiguration.")]
    public class NewMWGoogleDriveConfiguration : PSCmdlet
    {
        /// <summary>
        /// AdminEmailAddress is the one mandatory value; Domains is an optional single string, as
        /// in the Google mailbox cmdlet.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdminEmailAddress", DontShow = false)]
        public String AdminEmailAddress;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Domains", DontShow = false)]
        public String Domains;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        protected override void ProcessRecord()
        {
            var entityNew = new GoogleDriveConfiguration();
            entityNew.AdminEmailAddress = this.AdminEmailAddress;
            entityNew.Domains = this.Domains;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) OneDriveProConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_OneDriveProConfiguration")]
    [Description("Creates a(an) OneDriveProConfiguration.")]
    public class NewMWOneDriveProConfiguration : PSCmdlet
    {
        /// <summary>
        /// All three parameters are optional, so calling New-MW_OneDriveProConfiguration with no
        /// arguments writes an object with null credentials and a false flag.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public String AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public String AdministrativePassword;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        protected override void ProcessRecord()
        {
            var entityNew = new OneDriveProConfiguration();
            entityNew.AdministrativeUsername = this.AdministrativeUsername;
            entityNew.AdministrativePassword = this.AdministrativePassword;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) AzureConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_AzureConfiguration")]
    [Description("Creates a(an) AzureConfiguration.")]
    public class NewMWAzureConfiguration : PSCmdlet
    {
        /// <summary>
        /// AccessKey, ContainerName and AdministrativeUsername are mandatory here, whereas the
        /// internal-storage cmdlet below makes the same access key and container optional.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AccessKey", DontShow = false)]
        public String AccessKey;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "ContainerName", DontShow = false)]
        public String ContainerName;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public String AdministrativeUsername;

        /// <summary>
        /// UseCustomEndpointSuffix and CustomEndpointSuffix are copied separately. A suffix given
        /// without the flag, or the flag without a suffix, passes through as supplied.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseCustomEndpointSuffix", DontShow = false)]
        public Boolean UseCustomEndpointSuffix;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "CustomEndpointSuffix", DontShow = false)]
        public String CustomEndpointSuffix;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Six values are copied. This object differs from the PST one below only by adding
        /// AdministrativeUsername; both carry the same access key, container and endpoint-suffix
        /// fields.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new AzureConfiguration();
            entityNew.AccessKey = this.AccessKey;
            entityNew.ContainerName = this.ContainerName;
            entityNew.AdministrativeUsername = this.AdministrativeUsername;
            entityNew.UseCustomEndpointSuffix = this.UseCustomEndpointSuffix;
            entityNew.CustomEndpointSuffix = this.CustomEndpointSuffix;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) PstInternalStorageConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_PstInternalStorageConfiguration")]
    [Description("Creates a(an) PstInternalStorageConfiguration.")]
    public class NewMWPstInternalStorageConfiguration : PSCmdlet
    {
        /// <summary>
        /// Every parameter of this cmdlet is optional, so each may reach the object as null or
        /// false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AccessKey", DontShow = false)]
        public String AccessKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContainerName", DontShow = false)]
        public String ContainerName;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseCustomEndpointSuffix", DontShow = false)]
        public Boolean UseCustomEndpointSuffix;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "CustomEndpointSuffix", DontShow = false)]
        public String CustomEndpointSuffix;

        protected override void ProcessRecord()
        {
            var entityNew = new PstInternalStorageConfiguration();
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            entityNew.AccessKey = this.AccessKey;
            entityNew.ContainerName = this.ContainerName;
            entityNew.UseCustomEndpointSuffix = this.UseCustomEndpointSuffix;
            entityNew.CustomEndpointSuffix = this.CustomEndpointSuffix;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) OXConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_OXConfiguration")]
    [Description("Creates a(an) OXConfiguration.")]
    public class NewMWOXConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
        public String Url;

        /// <summary>
        /// Like the Host property of the HostConfiguration cmdlet, this hides PSCmdlet.Host, so
        /// this.Host in this class is the server-name string and not the PowerShell host UI. Here
        /// it is optional, unlike Url.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Host", DontShow = false)]
        public String Host { get; set; }

        /// <summary>
        /// An omitted Port is copied as 0, the same as an explicit -Port 0.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Port", DontShow = false)]
        public Int32 Port;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSsl", DontShow = false)]
        public Boolean UseSsl;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Url, Host, Port and UseSsl are all copied together; nothing here chooses between the Url
        /// and the Host/Port pair, so both reach the object.
        /// </summary>
        protected override void ProcessRecord()
        {
            var entityNew = new OXConfiguration();
            entityNew.Url = this.Url;
            entityNew.Host = this.Host;
            entityNew.Port = this.Port;
            entityNew.UseSsl = this.UseSsl;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) DropBoxConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_DropBoxConfiguration")]
    [Description("Creates a(an) DropBoxConfiguration.")]
    public class NewMWDropBoxConfiguration : PSCmdlet
    {
        /// <summary>
        /// DropBox takes only a password and the credentials flag, both optional and defaulting to
        /// null and false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public String AdministrativePassword;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        protected override void ProcessRecord()
        {
            var entityNew = new DropBoxConfiguration();
            entityNew.AdministrativePassword = this.AdministrativePassword;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }

    /// <summary>
    /// Creates a(an) BoxStorageConfiguration.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MW_BoxStorageConfiguration")]
    [Description("Creates a(an) BoxStorageConfiguration.")]
    public class NewMWBoxStorageConfiguration : PSCmdlet
    {
        /// <summary>
        /// AccessToken and RefreshToken are optional strings copied as given, or as null when
        /// omitted; neither depends on the other being present.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AccessToken", DontShow = false)]
        public String AccessToken;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "RefreshToken", DontShow = false)]
        public String RefreshToken;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public Boolean UseAdministrativeCredentials;

        protected override void ProcessRecord()
        {
            var entityNew = new BoxStorageConfiguration();
            entityNew.AccessToken = this.AccessToken;
            entityNew.RefreshToken = this.RefreshToken;
            entityNew.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entityNew);
        }
    }
}
