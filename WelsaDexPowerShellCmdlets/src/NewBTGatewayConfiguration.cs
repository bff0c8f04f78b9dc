/*
 * Builds a GatewayConfiguration from a username, a password and a credential flag, then writes it
 * to the pipeline. After PowerShell binds the parameters, ProcessRecord creates a new object,
 * assigns the three fields unchanged and emits it.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_GatewayConfiguration")]
    [Description("Creates a(an) GatewayConfiguration.")]
    public class NewBTGatewayConfiguration: PSCmdlet
    {
        #region Parameters

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;

        /// <summary>
        /// This is a plain bool rather than a switch, so callers pass a value such as
        /// -UseAdministrativeCredentials $true. When it is omitted it stays false, and false is
        /// written to the result.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var gatewayConfiguration = new ManagementProxy.ManagementService.GatewayConfiguration();

            // set the field on the object
            gatewayConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            gatewayConfiguration.AdministrativePassword = this.AdministrativePassword;
            gatewayConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(gatewayConfiguration);
        }
    }
}
