/*
 * Builds a GoogleDriveCustomerTenantConfiguration from an administrative username, a credentials
 * file name, the credentials text and a credential flag, and writes it to the pipeline. PowerShell
 * binds the fields in the "Field" parameter set. ProcessRecord then creates a new object, assigns
 * each field to the property of the same name and emits it, with no checks of its own.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_GoogleDriveCustomerTenantConfiguration")]
    [Description("Creates a(an) GoogleDriveCustomerTenantConfiguration.")]
    public class NewBTGoogleDriveCustomerTenantConfiguration: PSCmdlet
    {
        #region Parameters

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
        public string CredentialsFileName;

        /// <summary>
        /// Mandatory, like the two strings above it, so a call cannot reach ProcessRecord until all
        /// three are supplied.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
        public string Credentials;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var googleDriveCustomerTenantConfiguration = new ManagementProxy.ManagementService.GoogleDriveCustomerTenantConfiguration();

            // set the field on the object
            googleDriveCustomerTenantConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            googleDriveCustomerTenantConfiguration.CredentialsFileName = this.CredentialsFileName;
            googleDriveCustomerTenantConfiguration.Credentials = this.Credentials;
            googleDriveCustomerTenantConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(googleDriveCustomerTenantConfiguration);
        }
    }
}
