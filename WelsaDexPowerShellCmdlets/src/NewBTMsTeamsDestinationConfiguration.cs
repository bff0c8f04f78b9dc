/*
 * Builds an MsTeamsDestinationConfiguration from storage, version and administrative credential
 * parameters and writes it to the pipeline. PowerShell binds the "Field" parameter set, then
 * ProcessRecord creates a new object, assigns each of the eight fields to the property of the same
 * name and emits it. No field is checked against another here; for example, the Azure storage
 * strings and UseSharePointOnlineProvidedStorage are all passed on as given.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_MsTeamsDestinationConfiguration")]
    [Description("Creates a(an) MsTeamsDestinationConfiguration.")]
    public class NewBTMsTeamsDestinationConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// The optional Azure storage strings default to null when omitted, and null is then
        /// assigned to the result.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureAccountKey", DontShow = false)]
        public string AzureAccountKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureStorageAccountName", DontShow = false)]
        public string AzureStorageAccountName;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSharePointOnlineProvidedStorage", DontShow = false)]
        public bool UseSharePointOnlineProvidedStorage;

        /// <summary>
        /// An int with no range attribute: when omitted it stays 0 and 0 is assigned, and a
        /// negative value is bound and passed on unchanged.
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
        /// This bool is mandatory here, so binding requires an explicit value such as $true or
        /// $false before ProcessRecord runs.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var msTeamsDestinationConfiguration = new ManagementProxy.ManagementService.MsTeamsDestinationConfiguration();

            // set the field on the object
            msTeamsDestinationConfiguration.AzureAccountKey = this.AzureAccountKey;
            msTeamsDestinationConfiguration.AzureStorageAccountName = this.AzureStorageAccountName;
            msTeamsDestinationConfiguration.UseSharePointOnlineProvidedStorage = this.UseSharePointOnlineProvidedStorage;
            msTeamsDestinationConfiguration.VersionsCountToMigrate = this.VersionsCountToMigrate;
            msTeamsDestinationConfiguration.Url = this.Url;
            msTeamsDestinationConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msTeamsDestinationConfiguration.AdministrativePassword = this.AdministrativePassword;
            msTeamsDestinationConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(msTeamsDestinationConfiguration);
        }
    }
}
