using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds a GoogleDriveConfiguration locally. Only AdminEmailAddress is required.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_GoogleDriveConfiguration")]
    [System.ComponentModel.Description("Creates a(an) GoogleDriveConfiguration.")]
    public class NewBTGoogleDriveConfiguration : PSCmdlet
    {
        /// <summary>
        /// Admin email address, copied as is without format checks.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdminEmailAddress")]
        public string AdminEmailAddress;


        /// <summary>
        /// Domains, kept as a single string.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Domains")]
        public string Domains;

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
            // The fields are copied straight across.
            var entity = new GoogleDriveConfiguration();
            entity.AdminEmailAddress = this.AdminEmailAddress;
            entity.Domains = this.Domains;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entity);
        }
    }
}
