using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds an ExtractorConfiguration locally. ExtractorName is required, but EncryptionKey is
    /// optional and stays null if omitted.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_ExtractorConfiguration")]
    [System.ComponentModel.Description("Creates a(an) ExtractorConfiguration.")]
    public class NewBTExtractorConfiguration : PSCmdlet
    {
        /// <summary>
        /// Extractor name for used to extract PST from given PST storage provider (Amazon, Azure, etc...). Needed when used ExternalPST migration with Cloudficator
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "ExtractorName")]
        public string ExtractorName;

        /// <summary>
        /// Extractor encryption key used to decrypt the given PST provider information.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey")]
        public string EncryptionKey;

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
            // The values are copied without checks, so an empty but bound name passes through
            // unchanged.
            var entity = new ExtractorConfiguration();
            entity.ExtractorName = this.ExtractorName;
            entity.EncryptionKey = this.EncryptionKey;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // The unsent object is the output.
            this.WriteObject(entity);
        }
    }
}
