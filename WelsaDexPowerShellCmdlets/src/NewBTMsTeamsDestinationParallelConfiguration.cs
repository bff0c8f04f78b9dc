/*
 * Builds an MsTeamsDestinationParallelConfiguration and writes it to the pipeline. It takes the
 * same eight fields as the MsTeamsDestinationConfiguration cmdlet plus DisplayTimezone.
 * ProcessRecord assigns all nine, in declaration order, to a newly created object's properties of
 * the same names before emitting it. Three parameters are mandatory (both administrative strings
 * and the credential flag); the rest fall back to null, false or 0 when omitted.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_MsTeamsDestinationParallelConfiguration")]
    [Description("Creates a(an) MsTeamsDestinationParallelConfiguration.")]
    public class NewBTMsTeamsDestinationParallelConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// DisplayTimezone is an unchecked string: whatever text is bound, or null when it is
        /// omitted, is assigned to the result.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "DisplayTimezone", DontShow = false)]
        public string DisplayTimezone;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureAccountKey", DontShow = false)]
        public string AzureAccountKey;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureStorageAccountName", DontShow = false)]
        public string AzureStorageAccountName;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSharePointOnlineProvidedStorage", DontShow = false)]
        public bool UseSharePointOnlineProvidedStorage;

        /// <summary>
        /// When omitted this stays 0 and 0 is assigned. No range is enforced, so any int value the
        /// caller binds is passed on.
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
        /// Mandatory bool: binding needs an explicit value such as $true or $false, since a plain
        /// bool is not a switch.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var msTeamsDestinationParallelConfiguration = new ManagementProxy.ManagementService.MsTeamsDestinationParallelConfiguration();

            // set the field on the object
            msTeamsDestinationParallelConfiguration.DisplayTimezone = this.DisplayTimezone;
            msTeamsDestinationParallelConfiguration.AzureAccountKey = this.AzureAccountKey;
            msTeamsDestinationParallelConfiguration.AzureStorageAccountName = this.AzureStorageAccountName;
            msTeamsDestinationParallelConfiguration.UseSharePointOnlineProvidedStorage = this.UseSharePointOnlineProvidedStorage;
            msTeamsDestinationParallelConfiguration.VersionsCountToMigrate = this.VersionsCountToMigrate;
            msTeamsDestinationParallelConfiguration.Url = this.Url;
            msTeamsDestinationParallelConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msTeamsDestinationParallelConfiguration.AdministrativePassword = this.AdministrativePassword;
            msTeamsDestinationParallelConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // Each call writes a newly created object, so results of separate calls never share an
            // instance.
            this.WriteObject(msTeamsDestinationParallelConfiguration);
        }
    }
}
