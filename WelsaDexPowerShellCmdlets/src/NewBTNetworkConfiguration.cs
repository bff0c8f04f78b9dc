/*
 * Builds a NetworkConfiguration, setting only its UseAdministrativeCredentials property here, and
 * writes it to the pipeline. Since no parameter is mandatory, a call with no arguments emits an
 * object with that flag false.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_NetworkConfiguration")]
    [Description("Creates a(an) NetworkConfiguration.")]
    public class NewBTNetworkConfiguration : PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// A plain bool, so callers set it with an explicit value such as $true.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var networkConfiguration = new ManagementProxy.ManagementService.NetworkConfiguration();

            // set the field on the object
            networkConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(networkConfiguration);
        }
    }
}
