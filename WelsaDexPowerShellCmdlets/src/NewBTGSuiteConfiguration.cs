/*
 * Builds a GSuiteConfiguration for the management service from cmdlet parameters and writes it to
 * the pipeline. PowerShell binds the six public fields of the "Field" parameter set first, then
 * calls ProcessRecord, which creates a new object, assigns each field to the property of the same
 * name and emits it. Nothing is validated or sent anywhere here; the object is only returned to
 * the caller.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_GSuiteConfiguration")]
    [Description("Creates a(an) GSuiteConfiguration.")]
    public class NewBTGSuiteConfiguration: PSCmdlet
    {
        #region Parameters

        /// <summary>
        /// The three string fields marked Mandatory must be bound before ProcessRecord runs:
        /// PowerShell prompts for them or fails binding, and by default it rejects null or empty
        /// strings for them.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
        public string AdministrativeUsername;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
        public string CredentialsFileName;

        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
        public string Credentials;

        /// <summary>
        /// An optional enum field that is not given keeps the enum's zero value, and that value is
        /// still assigned to the result.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AllMailFolderHandling", DontShow = false)]
        public ManagementProxy.ManagementService.AllMailFolderHandling AllMailFolderHandling;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContactHandling", DontShow = false)]
        public ManagementProxy.ManagementService.ContactHandling ContactHandling;

        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
        public bool UseAdministrativeCredentials;

        #endregion

        protected override void ProcessRecord()
        {
            // create the object to return
            var gSuiteConfiguration = new ManagementProxy.ManagementService.GSuiteConfiguration();

            // set the field on the object
            gSuiteConfiguration.AdministrativeUsername = this.AdministrativeUsername;
            gSuiteConfiguration.CredentialsFileName = this.CredentialsFileName;
            gSuiteConfiguration.Credentials = this.Credentials;
            gSuiteConfiguration.AllMailFolderHandling = this.AllMailFolderHandling;
            gSuiteConfiguration.ContactHandling = this.ContactHandling;
            gSuiteConfiguration.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(gSuiteConfiguration);
        }
    }
}
