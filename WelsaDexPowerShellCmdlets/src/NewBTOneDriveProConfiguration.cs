using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds a OneDriveProConfiguration locally. No parameter is required, so credentials may be
    /// null.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_OneDriveProConfiguration")]
    [System.ComponentModel.Description("Creates a(an) OneDriveProConfiguration.")]
    public class NewBTOneDriveProConfiguration : PSCmdlet
    {
        /// <summary>
        /// Administrative user's username
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;

        /// <summary>
        /// Administrative user's password
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;

        /// <summary>
        /// Whether administrative credentials are used
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void ProcessRecord()
        {
            // The username and password are set regardless of the UseAdministrativeCredentials
            // flag.
            var entity = new OneDriveProConfiguration();
            entity.AdministrativeUsername = this.AdministrativeUsername;
            entity.AdministrativePassword = this.AdministrativePassword;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // The object is written out and not sent to the service here.
            this.WriteObject(entity);
        }
    }
}
