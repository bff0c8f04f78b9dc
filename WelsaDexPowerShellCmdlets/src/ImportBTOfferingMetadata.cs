/*
 * Checks that the given path names an existing .zip file, reads the whole file into memory,
 * refuses it when it is larger than a configured byte limit, and sends the bytes with the caller's
 * ticket in an import request. Progress is reported before and after the request. The returned
 * offering metadata is written to the pipeline as a DTO.
 */
using WelsaDex.Configuration;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy;
using ManagementProxy.ManagementService;
using System;
using System.ComponentModel;
using System.IO;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsData.Import, "BT_OfferingMetadata")]
    [Description("Imports an OfferingMetadata into MSPComplete.")]
    public class ImportBTOfferingMetadata : BTBaseCmdLet
    {
        #region private fields
        /// <summary>
        /// Read once from configuration when the class is first used, then compared with the file
        /// length in bytes; for example, with a limit of 1048576, a file of 1048577 bytes is
        /// refused.
        /// </summary>
        private static readonly int MAX_IMPORT_FILE_SIZE_ALLOWED = ConfigurationManager.Read<int>("MaxImportFileAllowed").Value;
        #endregion

        #region parameters
        [Parameter(Mandatory = true, HelpMessage = "The file path to the OfferingMetadata zip file to import.")]
        public string FilePath;
        #endregion

        #region base cmdlet methods
        protected override void BeginProcessing()
        {
            Errors.AssertNotNullNorWhiteSpace(FilePath, "File path cannot be null or empty.");
            Errors.Assert(File.Exists(FilePath), string.Format("File {0} does not exist.", FilePath));
            // The extension is lowercased first, so report.ZIP passes, while report.zip.bak or a
            // file with no extension fails.
            Errors.Assert(".zip" == Path.GetExtension(FilePath).ToLower(), string.Format("File {0} is not a zip file.", FilePath));
        }

        protected override void InternalProcess()
        {
            var fileBytes = File.ReadAllBytes(FilePath);

            // A file exactly at the limit is accepted; only a length strictly above it throws.
            if (fileBytes.Length > MAX_IMPORT_FILE_SIZE_ALLOWED)
            {
                throw new ArgumentException(string.Format("File size exceeds maximum of {0}.", MAX_IMPORT_FILE_SIZE_ALLOWED));
            }

            var fileName = Path.GetFileName(FilePath);

            var progress = new ProgressRecord(0, "Import-BT_OfferingMetadata: Importing", string.Format("Importing {0} into MSPComplete", fileName))
            {
                RecordType = ProgressRecordType.Processing
            };
            WriteProgress(progress);

            var request = new ImportOfferingMetadataRequest
            {
                Ticket = this.Ticket,
                OfferingMetadataBytesToImport = fileBytes
            };

            // Execute the request
            var response = ExecuteRequest(request) as ImportOfferingMetadataResponse;

            // A null or wrongly typed response stops the cmdlet here, before progress is marked
            // complete and before anything is written.
            Errors.AssertNotNull(response, string.Format("Unable to import {0} from {1}.", "OfferingMetadata", FilePath));

            // Complete progress.
            progress.RecordType = ProgressRecordType.Completed;
            WriteProgress(progress);

            WriteObject(new OfferingMetadataDTO(response.OfferingMetadata));
        }
        #endregion
    }
}
