using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds an AzureConfiguration locally. AccessKey and AdministrativeUsername, which holds the
    /// storage account name, are required.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_AzureConfiguration")]
    [System.ComponentModel.Description("Creates a(an) AzureConfiguration.")]
    public class NewBTAzureConfiguration : PSCmdlet
    {
        /// <summary>
        /// Azure Access Key that has access to the container
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AccessKey")]
        public string AccessKey;

        /// <summary>
        /// Name of the container containing PST files
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContainerName")]
        public string ContainerName;


        /// <summary>
        /// Azure StorageAccountName that has access to the container
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;


        /// <summary>
        /// true means you have custom endpoint suffix specified; false otherwise
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseCustomEndpointSuffix")]
        public bool UseCustomEndpointSuffix;


        /// <summary>
        /// Azure CustomEndpointSuffix that has access to the container
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "CustomEndpointSuffix")]
        public string CustomEndpointSuffix;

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
            // The values are copied with no cross-check between fields.
            var entity = new AzureConfiguration();
            entity.AccessKey = this.AccessKey;
            entity.ContainerName = this.ContainerName;
            entity.AdministrativeUsername = this.AdministrativeUsername;
            // UseCustomEndpointSuffix and CustomEndpointSuffix are set on their own. A suffix
            // given with the flag false, or the flag true with no suffix, passes through
            // unchanged.
            entity.UseCustomEndpointSuffix = this.UseCustomEndpointSuffix;
            entity.CustomEndpointSuffix = this.CustomEndpointSuffix;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // The result goes to the pipeline only.
            this.WriteObject(entity);
        }
    }
}
