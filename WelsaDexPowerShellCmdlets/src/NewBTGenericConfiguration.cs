/*
 * Builds a GenericConfiguration holding a username, a password, an optional URL and a credential
 * flag, and writes it to the pipeline. ProcessRecord runs after parameter binding, creates one new
 * object per call and assigns each bound field to the matching property.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_GenericConfiguration")]
    [Description("Creates a(an) GenericConfiguration.")]
    public class NewBTGenericConfiguration: PSCmdlet
    {
        #region Parameters

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Username", DontShow = false)]
        public string Username;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Password", DontShow = false)]
        public string Password;

        /// <summary>
        /// Optional: when it is not supplied, Url stays null and null is assigned to the result's
        /// Url.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public string Url;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var genericConfiguration = new ManagementProxy.ManagementService.GenericConfiguration();

            // set the field on the object
            genericConfiguration.Username = this.Username;
            genericConfiguration.Password = this.Password;
            genericConfiguration.Url = this.Url;
            genericConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // WriteObject emits the object as this cmdlet's output; this class keeps no reference
            // to it afterwards.
            this.WriteObject(genericConfiguration);
        }
    }
}
