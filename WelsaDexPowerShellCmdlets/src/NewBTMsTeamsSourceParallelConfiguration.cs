/*
 * Builds an MsTeamsSourceParallelConfiguration and writes it to the pipeline. Its four parameters,
 * and which of them are mandatory, match the MsTeamsSourceConfiguration cmdlet. ProcessRecord is
 * called after PowerShell binds the parameters; it creates a new object, assigns Url, the two
 * administrative strings and the credential flag to properties of the same names, and emits it.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_MsTeamsSourceParallelConfiguration")]
    [Description("Creates a(an) MsTeamsSourceParallelConfiguration.")]
    public class NewBTMsTeamsSourceParallelConfiguration: PSCmdlet
    {
        #region Parameters

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
        public string Url;

        /// <summary>
        /// The username and password must be bound, and by default be non-empty, before
        /// ProcessRecord runs.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
        public string AdministrativePassword;

        /// <summary>
        /// When omitted this stays false, and false is assigned.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var msTeamsSourceParallelConfiguration = new ManagementProxy.ManagementService.MsTeamsSourceParallelConfiguration();

            // set the field on the object
            msTeamsSourceParallelConfiguration.Url = this.Url;
            msTeamsSourceParallelConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            msTeamsSourceParallelConfiguration.AdministrativePassword = this.AdministrativePassword;
            msTeamsSourceParallelConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(msTeamsSourceParallelConfiguration);
        }
    }
}
