/*
 * Builds a SharePointBetaConfiguration and writes it to the pipeline. Its eight parameters, and
 * the three that are mandatory (AdministrativeUsername, AdministrativePassword,
 * UseAdministrativeCredentials), are the same as in the MsTeamsDestinationConfiguration cmdlet.
 * ProcessRecord creates a new object after binding, assigns each field to the property of the same
 * name without checks or conversion, and emits it.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_SharePointBetaConfiguration")]
    [Description("Creates a(an) SharePointBetaConfiguration.")]
    public class NewBTSharePointBetaConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// The optional Azure strings stay null when omitted, and null is assigned.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureAccountKey", DontShow = false)]
        public string AzureAccountKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureStorageAccountName", DontShow = false)]
        public string AzureStorageAccountName;

        /// <summary>
        /// Not checked against the Azure strings; the flag and the strings are all assigned as
        /// bound.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSharePointOnlineProvidedStorage", DontShow = false)]
        public bool UseSharePointOnlineProvidedStorage;

        /// <summary>
        /// Defaults to 0 when omitted. No range is enforced, so the bound int passes straight to
        /// the result.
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
        /// Mandatory plain bool, so binding requires an explicit $true or $false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var sharePointBetaConfiguration = new ManagementProxy.ManagementService.SharePointBetaConfiguration();

            // set the field on the object
            sharePointBetaConfiguration.AzureAccountKey = this.AzureAccountKey;
            sharePointBetaConfiguration.AzureStorageAccountName = this.AzureStorageAccountName;
            sharePointBetaConfiguration.UseSharePointOnlineProvidedStorage = this.UseSharePointOnlineProvidedStorage;
            sharePointBetaConfiguration.VersionsCountToMigrate = this.VersionsCountToMigrate;
            sharePointBetaConfiguration.Url = this.Url;
            sharePointBetaConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            sharePointBetaConfiguration.AdministrativePassword = this.AdministrativePassword;
            sharePointBetaConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // A new object is written on each call.
            this.WriteObject(sharePointBetaConfiguration);
        }
    }
}
