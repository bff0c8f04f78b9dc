using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds a GroupWiseConfiguration locally and writes it out without calling the service.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_GroupWiseConfiguration")]
    [System.ComponentModel.Description("Creates a(an) GroupWiseConfiguration.")]
    public class NewBTGroupWiseConfiguration : PSCmdlet
    {
        /// <summary>
        /// Service Url. This is the only required parameter.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url")]
        public string Url;


        /// <summary>
        /// Trusted application key, copied as is and null when omitted.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "TrustedAppKey")]
        public string TrustedAppKey;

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
            // The fields are copied with no checks.
            var entity = new GroupWiseConfiguration();
            entity.Url = this.Url;
            entity.TrustedAppKey = this.TrustedAppKey;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entity);
        }
    }
}
