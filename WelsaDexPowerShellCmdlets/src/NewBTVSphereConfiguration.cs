/*
 * Builds a VSphereConfiguration from server, port, protocol and credential parameters and writes
 * it to the pipeline. Only AdministrativeUsername is mandatory; the password, unlike in the other
 * cmdlets here that take one, is optional. ProcessRecord creates a new object after binding,
 * assigns the seven fields to properties of the same names and emits it.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_VSphereConfiguration")]
    [Description("Creates a(an) VSphereConfiguration.")]
    public class NewBTVSphereConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// ServerName and ServerIPAddress are both optional and are not checked against each other:
        /// either, both or neither may be passed, and any that are omitted are null.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ServerName", DontShow = false)]
        public string ServerName;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ServerIPAddress", DontShow = false)]
        public string ServerIPAddress;

        /// <summary>
        /// When omitted, Port stays 0 and 0 is assigned; the cmdlet enforces no port range.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Port", DontShow = false)]
        public int Port;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseHttps", DontShow = false)]
        public bool UseHttps;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var vsphereConfiguration = new ManagementProxy.ManagementService.VSphereConfiguration();

            // set the field on the object
            vsphereConfiguration.ServerName = this.ServerName;
            vsphereConfiguration.ServerIPAddress = this.ServerIPAddress;
            vsphereConfiguration.Port = this.Port;
            // UseHttps is assigned independently of Port; choosing a port to match it is left to
            // the caller.
            vsphereConfiguration.UseHttps = this.UseHttps;
            vsphereConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            vsphereConfiguration.AdministrativePassword = this.AdministrativePassword;
            vsphereConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(vsphereConfiguration);
        }
    }
}
