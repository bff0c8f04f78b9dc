using System;
using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds a PstInternalStorageConfiguration locally. Unlike the Azure version, no parameter is
    /// mandatory and there is no account-name field.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_PstInternalStorageConfiguration")]
    [System.ComponentModel.Description("Creates a(an) PstInternalStorageConfiguration.")]
    public class NewBTPstInternalStorageConfiguration : PSCmdlet
    {
        /// <summary>Whether administrative credentials are used</summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials")]
        public Boolean UseAdministrativeCredentials;

        /// <summary>
        /// Azure Access Key that has access to the container
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AccessKey")]
        public string AccessKey;

        /// <summary>
        /// Name of the container containing PST files
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContainerName")]
        public string ContainerName;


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
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void ProcessRecord()
        {
            // Omitting every parameter yields null strings and false flags.
            var internalObject = new PstInternalStorageConfiguration();
            internalObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            internalObject.AccessKey = this.AccessKey;
            internalObject.ContainerName = this.ContainerName;
            // The flag and the suffix are copied separately, and nothing here makes them agree.
            internalObject.UseCustomEndpointSuffix = this.UseCustomEndpointSuffix;
            internalObject.CustomEndpointSuffix = this.CustomEndpointSuffix;
            // The object is written out without being sent.
            this.WriteObject(internalObject);
        }
    }
}
