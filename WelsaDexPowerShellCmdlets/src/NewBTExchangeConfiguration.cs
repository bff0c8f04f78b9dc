using System;
using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds an ExchangeConfiguration locally and writes it to the pipeline, making no service
    /// call. Only Url is required. Unset strings stay null, and enums and bools keep their default
    /// values.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_ExchangeConfiguration")]
    [System.ComponentModel.Description("Creates a(an) ExchangeConfiguration.")]
    public class NewBTExchangeConfiguration : PSCmdlet
    {
        /// <summary>
        /// Administrative user's password
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;

        /// <summary>
        /// Administrative user's username
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;

        /// <summary>
        /// Culture setting to use when connecting to Exchange server
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture")]
        public string Culture;

        /// <summary>
        /// How Exchange mailbox archive items are handled
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType")]
        public ExchangeMailboxArchiveHandling ExchangeItemType;


        /// <summary>
        /// Url of EWS endpoint
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url")]
        public string Url;


        /// <summary>
        /// Type of the archive source
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType")]
        public ArchiveSourceType ArchiveSourceType;

        /// <summary>
        /// LDAP path to query Active Directory
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath")]
        public string ActiveDirectoryPath;

        /// <summary>
        /// Password to query Active Directory
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword")]
        public string ActiveDirectoryPassword;

        /// <summary>
        /// Username to query Active Directory
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername")]
        public string ActiveDirectoryUsername;

        /// <summary>
        /// Connection String to query SQL Database
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString")]
        public string SqlConnectionString;

        /// <summary>
        /// Boolean setting to indicate whether regular exchange items should be ignored
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems")]
        public bool WillIgnoreRegularItems;

        /// <summary>
        /// Boolean setting to indicate whether active directory path is explicitly provided as parameter or to use the default
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory")]
        public bool WillSpecifyActiveDirectory;


        /// <summary>
        /// Extractor username. Required if using IMAPDeleteAtDestination or ExchangeReadArchiveMailbox as an archive source.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName")]
        public string ExtractorName;


        /// <summary>
        /// Extractor encryption key. Required if using IMAPDeleteAtDestination or ExchangeReadArchiveMailbox as an archive source.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey")]
        public string EncryptionKey;

        /// <summary>
        /// Whether administrative credentials are used
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void ProcessRecord()
        {
            // Each parameter is copied as is, with no check between fields. Unbound parameters
            // arrive with their type defaults, such as null, false or the first enum value.
            var entity = new ExchangeConfiguration();
            entity.AdministrativePassword = this.AdministrativePassword;
            entity.AdministrativeUsername = this.AdministrativeUsername;
            entity.Culture = this.Culture;
            // If ExchangeItemType is omitted, the enum's default value is sent, not a missing
            // value.
            entity.ExchangeItemType = this.ExchangeItemType;
            entity.Url = this.Url;
            // ArchiveSourceType falls back to its default the same way when it is not given.
            entity.ArchiveSourceType = this.ArchiveSourceType;
            entity.ActiveDirectoryPath = this.ActiveDirectoryPath;
            entity.ActiveDirectoryPassword = this.ActiveDirectoryPassword;
            entity.ActiveDirectoryUsername = this.ActiveDirectoryUsername;
            entity.SqlConnectionString = this.SqlConnectionString;
            entity.WillIgnoreRegularItems = this.WillIgnoreRegularItems;
            // The active directory path is copied even when WillSpecifyActiveDirectory is false.
            // Nothing here makes the two fields agree.
            entity.WillSpecifyActiveDirectory = this.WillSpecifyActiveDirectory;
            entity.ExtractorName = this.ExtractorName;
            // The extractor name and key are passed without any check against ArchiveSourceType.
            entity.EncryptionKey = this.EncryptionKey;
            // The credential flag defaults to false when omitted.
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // The unsent object is the output, meant to be passed on to another cmdlet.
            this.WriteObject(entity);
        }
    }
}
