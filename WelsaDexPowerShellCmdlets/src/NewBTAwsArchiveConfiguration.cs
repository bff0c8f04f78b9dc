using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds an AwsArchiveConfiguration locally. AccessKey and SecretKey are required; the bucket
    /// and folder may be null.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_AwsArchiveConfiguration")]
    [System.ComponentModel.Description("Creates a(an) AwsArchiveConfiguration.")]
    public class NewBTAwsArchiveConfiguration : PSCmdlet
    {
        /// <summary>
        /// AWS Access Key that has access to the S3 bucket
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AccessKey")]
        public string AccessKey;

        /// <summary>
        /// AWS Secret Key that has access to the S3 bucket
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "SecretKey")]
        public string SecretKey;

        /// <summary>
        /// Name of the S3 bucket containing PST files
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "BucketName")]
        public string BucketName;


        /// <summary>
        /// S3 folder containing PST files
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "RootArchiveFolder")]
        public string RootArchiveFolder;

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
            // The strings are copied verbatim, and a null RootArchiveFolder is not replaced with
            // an empty path.
            var entity = new AwsArchiveConfiguration();
            entity.AccessKey = this.AccessKey;
            entity.SecretKey = this.SecretKey;
            entity.BucketName = this.BucketName;
            entity.RootArchiveFolder = this.RootArchiveFolder;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // The result is written to the pipeline only.
            this.WriteObject(entity);
        }
    }
}
