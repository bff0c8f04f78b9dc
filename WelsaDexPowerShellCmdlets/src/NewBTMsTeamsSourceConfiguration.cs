/*
 * Builds an MsTeamsSourceConfiguration from a URL, administrative credentials and a credential
 * flag, and writes it to the pipeline. Only the username and password are mandatory. ProcessRecord
 * runs after binding, creates a new object, assigns the four fields to properties of the same
 * names and emits it.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_MsTeamsSourceConfiguration")]
    [Description("Creates a(an) MsTeamsSourceConfiguration.")]
    public class NewBTMsTeamsSourceConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// Optional: when omitted, Url stays null and null is assigned to the result.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public string Url;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;

        /// <summary>
        /// Optional here, so leaving it out sends false rather than failing binding.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var msTeamsSourceConfiguration = new ManagementProxy.ManagementService.MsTeamsSourceConfiguration();

            // set the field on the object
            msTeamsSourceConfiguration.Url = this.Url;
            msTeamsSourceConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msTeamsSourceConfiguration.AdministrativePassword = this.AdministrativePassword;
            msTeamsSourceConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(msTeamsSourceConfiguration);
        }
    }
}
