using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.Folders;
using WelsaDex.ExchangeTools.PowerShell.Data;

namespace WelsaDex.ExchangeTools.PowerShell.Commands
{
    /// <summary>
    /// Get an estimate for the number of required licenses for a list of Public Folders.
    /// </summary>
    [Cmdlet(VerbsCommon.Select, "PublicFolderLicenseEstimate", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.Medium)]
    [Description("Represents the estimated required licenses for a public folder.")]
    public class SelectPublicFolderLicenseEstimate : PSCmdlet
    {
        /// <summary>
        /// All Public Folder mailbox data.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, Position = 0, HelpMessage = "All Public Folder mailbox data")]
        public PublicFolderData[] PublicFolderData { get; set; }

        #region Protected Methods

        /// <summary>
        /// Pre-processing steps. Here the parameters of the CmdLet are validated prior to actual command execution.
        /// </summary>
        protected override void BeginProcessing()
        {
            if (!MyInvocation.ExpectingInput && !Utils.HasData(PublicFolderData))
            {
                throw new System.ArgumentException("No public folder mailbox data provided");
            }
        }

        private readonly List<PublicFolderData> allPublicFolderData = new List<PublicFolderData>();

        /// <summary>
        /// Process the record provided by the pipeline.
        /// </summary>
        protected override void ProcessRecord()
        {
            // PublicFolderData binds from the pipeline, so this runs once per record; the records
            // are collected here and estimated together in EndProcessing.
            Errors.AssertHasData(PublicFolderData);
            allPublicFolderData.AddRange(PublicFolderData);
        }

        /// <summary>
        /// Estimates the licenses for all the folders bound.
        /// </summary>
        protected override void EndProcessing()
        {
            var folderDataDictionary = new Dictionary<string, LicenseEstimatorFolderData>();

            // Prepare the FolderData so it can be used by the Estimator
            allPublicFolderData.ForEach((fd) =>
            {
                // Keyed by Identity, so a repeated Identity keeps the last folder's size, and a
                // null Identity throws.
                folderDataDictionary[fd.Identity] = new LicenseEstimatorFolderData()
                {
                    FullPath = fd.Identity,
                    FolderSize = fd.FolderSize
                };
            });
            
            var estimator = new LicenseEstimator(folderDataDictionary);

            // 10 × 1024³ bytes = 10 GiB.
            long mailboxSizeLimitBytes = 10737418240;
            int estimatedLicenses;

            estimatedLicenses = estimator.EstimateLicenses(mailboxSizeLimitBytes, true);

            // Return the estimate
            WriteObject(estimatedLicenses);
        }
        #endregion Protected Methods
    }
}
