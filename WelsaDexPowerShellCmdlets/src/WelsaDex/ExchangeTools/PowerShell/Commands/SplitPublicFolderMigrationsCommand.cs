using System;
using System.ComponentModel;
using System.IO;
using System.Management.Automation;
using WelsaDex.Folders;

namespace WelsaDex.ExchangeTools.PowerShell.Commands
{
    /// <summary>
    /// Split a tree of public folders into a flat list, with migrations.
    /// </summary>
    [Cmdlet(VerbsCommon.Split, "PublicFolderMigrations", SupportsShouldProcess = false, ConfirmImpact=ConfirmImpact.Medium)]
    [Description("Represents migrations for a list of public folders.")]
    public class SplitPublicFolderMigrationsCommand : PSCmdlet
    {
        /// <summary>
        /// The full path to the CSV containing the list of Public Folder to be processed. The CSV is expected to have the heading "Folder" in its first cell.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 0, HelpMessage = "Full path to the CSV containing the list of Public Folder to be processed")]
        public string PublicFolderCsvPath { get; set; }

        /// <summary>
        /// Whether to use the first level Public Folders to split on (true), or alternatively the root (false). Recommendation is 'false' unless network environment has issues.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 1, HelpMessage = "(deprecated) Whether to use the first level Public Folders to split on (true), or alternatively the root (false)")]
        public bool SplitOnFirstLevel { get; set; }

        #region Protected Methods

        /// <summary>
        /// Pre-processing steps. Here the parameters of the CmdLet are validated prior to actual command execution.
        /// </summary>
        protected override void BeginProcessing()
        {
            // Rejects a missing path before any file access.
            if (!Utils.HasData(PublicFolderCsvPath))
            {
                throw new System.ArgumentException("Please provide full path to the CSV containing the list of Public Folder to be processed");
            }
        }

        /// <summary>
        /// Process the record provided by the pipeline.
        /// </summary>
        protected override void ProcessRecord()
        {
            // The cmdlet takes no pipeline input, so this runs once, on the whole file.
            var processor = new FolderProcessor(ImportFolders(), 1000, 750);
            var importedMailboxes = processor.Process(true);
            
            WriteObject(importedMailboxes);
        }

        #endregion Protected Methods
        #region Private Methods

        /// <summary>
        /// Migration wiz folder source input.
        /// </summary>
        private string[] ImportFolders()
        {
            // The whole file, header line included, is read into memory and passed on. A relative
            // path resolves against the process working directory, which can differ from the
            // PowerShell location; hence the full path.
            var parsedFoldersRaw = File.ReadAllLines(this.PublicFolderCsvPath);

            // An empty file stops here with "folders must have folder data".
            Errors.AssertHasData(parsedFoldersRaw, string.Format("{0} must have folder data", "folders"));

            return FolderProcessor.CleanFolderInput(parsedFoldersRaw, false);
        }

        #endregion Private Methods
    }
}
