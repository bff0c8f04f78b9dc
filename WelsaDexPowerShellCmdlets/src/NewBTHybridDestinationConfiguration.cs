/*
 * Builds a HybridDestinationConfiguration from sixteen cmdlet parameters and writes it to the
 * pipeline. Only TargetDeliveryDomain, AdministrativePassword and AdministrativeUsername are
 * mandatory. Every other field keeps its type's default (null, false or the enum's zero value)
 * when omitted, and that default is still assigned. ProcessRecord creates one new object per call,
 * assigns the fields in declaration order to the properties of the same names and emits it. The
 * cmdlet does not relate fields to one another; for instance, the ActiveDirectory strings are
 * passed on whatever WillSpecifyActiveDirectory holds.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_HybridDestinationConfiguration")]
    [Description("Creates a(an) HybridDestinationConfiguration.")]
    public class NewBTHybridDestinationConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// The three mandatory strings must be bound, and by default be non-empty, before
        /// PowerShell calls ProcessRecord.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "TargetDeliveryDomain", DontShow = false)]
        public string TargetDeliveryDomain;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture", DontShow = false)]
        public string Culture;

        /// <summary>
        /// ExchangeItemType is typed as ExchangeMailboxArchiveHandling, so callers must pass a
        /// member of that enum, by name or value. It is assigned to the result's ExchangeItemType
        /// unchanged.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType", DontShow = false)]
        public ManagementProxy.ManagementService.ExchangeMailboxArchiveHandling ExchangeItemType;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public string Url;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType", DontShow = false)]
        public ManagementProxy.ManagementService.ArchiveSourceType ArchiveSourceType;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath", DontShow = false)]
        public string ActiveDirectoryPath;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword", DontShow = false)]
        public string ActiveDirectoryPassword;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername", DontShow = false)]
        public string ActiveDirectoryUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString", DontShow = false)]
        public string SqlConnectionString;

        /// <summary>
        /// Both bools are plain parameters, not switches, so they take an explicit value such as
        /// $true and default to false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems", DontShow = false)]
        public bool WillIgnoreRegularItems;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory", DontShow = false)]
        public bool WillSpecifyActiveDirectory;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName", DontShow = false)]
        public string ExtractorName;

        /// <summary>
        /// EncryptionKey is taken as an ordinary string and is not transformed before assignment.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey", DontShow = false)]
        public string EncryptionKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var hybridDestinationConfiguration = new ManagementProxy.ManagementService.HybridDestinationConfiguration();

            // set the field on the object
            hybridDestinationConfiguration.TargetDeliveryDomain = this.TargetDeliveryDomain;
            hybridDestinationConfiguration.AdministrativePassword = this.AdministrativePassword;
            hybridDestinationConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            hybridDestinationConfiguration.Culture = this.Culture;
            // The enum values are assigned as bound; an omitted enum parameter sends its zero
            // value rather than leaving the property unset.
            hybridDestinationConfiguration.ExchangeItemType = this.ExchangeItemType;
            hybridDestinationConfiguration.Url = this.Url;
            hybridDestinationConfiguration.ArchiveSourceType = this.ArchiveSourceType;
            hybridDestinationConfiguration.ActiveDirectoryPath = this.ActiveDirectoryPath;
            hybridDestinationConfiguration.ActiveDirectoryPassword = this.ActiveDirectoryPassword;
            hybridDestinationConfiguration.ActiveDirectoryUsername = this.ActiveDirectoryUsername;
            hybridDestinationConfiguration.SqlConnectionString = this.SqlConnectionString;
            hybridDestinationConfiguration.WillIgnoreRegularItems = this.WillIgnoreRegularItems;
            hybridDestinationConfiguration.WillSpecifyActiveDirectory = this.WillSpecifyActiveDirectory;
            hybridDestinationConfiguration.ExtractorName = this.ExtractorName;
            hybridDestinationConfiguration.EncryptionKey = this.EncryptionKey;
            hybridDestinationConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // A new object is written on each ProcessRecord call, so separate calls never share an
            // instance.
            this.WriteObject(hybridDestinationConfiguration);
        }
    }
}
