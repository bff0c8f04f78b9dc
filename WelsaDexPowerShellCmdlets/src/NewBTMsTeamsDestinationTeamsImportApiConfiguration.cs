/*
 * Builds an MsTeamsDestinationTeamsImportApiConfiguration and writes it to the pipeline. Its eight
 * parameters match those of the MsTeamsDestinationConfiguration cmdlet, with the same three
 * mandatory (AdministrativeUsername, AdministrativePassword, UseAdministrativeCredentials). After
 * PowerShell binds them, ProcessRecord creates a new object, assigns each field to the property of
 * the same name and emits it, with no checks or conversions of its own.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_MsTeamsDestinationTeamsImportApiConfiguration")]
    [Description("Creates a(an) MsTeamsDestinationTeamsImportApiConfiguration.")]
    public class NewBTMsTeamsDestinationTeamsImportApiConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// Optional: an omitted Azure account key or storage account name stays null, and null is
        /// assigned to the result.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureAccountKey", DontShow = false)]
        public string AzureAccountKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureStorageAccountName", DontShow = false)]
        public string AzureStorageAccountName;

        /// <summary>
        /// The cmdlet does not check this flag against the Azure strings above; all three are
        /// assigned as bound.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSharePointOnlineProvidedStorage", DontShow = false)]
        public bool UseSharePointOnlineProvidedStorage;

        /// <summary>
        /// Defaults to 0 when omitted, and 0 is assigned. Any int the caller binds, including a
        /// negative one, passes through.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "VersionsCountToMigrate", DontShow = false)]
        public int VersionsCountToMigrate;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public string Url;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;

        /// <summary>
        /// Mandatory plain bool, so the caller must pass an explicit $true or $false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var msTeamsDestinationTeamsImportApiConfiguration = new ManagementProxy.ManagementService.MsTeamsDestinationTeamsImportApiConfiguration();

            // set the field on the object
            msTeamsDestinationTeamsImportApiConfiguration.AzureAccountKey = this.AzureAccountKey;
            msTeamsDestinationTeamsImportApiConfiguration.AzureStorageAccountName = this.AzureStorageAccountName;
            msTeamsDestinationTeamsImportApiConfiguration.UseSharePointOnlineProvidedStorage = this.UseSharePointOnlineProvidedStorage;
            msTeamsDestinationTeamsImportApiConfiguration.VersionsCountToMigrate = this.VersionsCountToMigrate;
            msTeamsDestinationTeamsImportApiConfiguration.Url = this.Url;
            msTeamsDestinationTeamsImportApiConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msTeamsDestinationTeamsImportApiConfiguration.AdministrativePassword = this.AdministrativePassword;
            msTeamsDestinationTeamsImportApiConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(msTeamsDestinationTeamsImportApiConfiguration);
        }
    }
}
