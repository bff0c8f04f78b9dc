/*
 * The cmdlet takes public folder mailbox data, either as an argument or from the pipeline, and
 * turns it into one array in the chosen Format. The formats are mailbox names, folder-to-mailbox
 * mappings, identities of mail-enabled folders, or the mail-enabled folder records themselves.
 * BeginProcessing rejects a direct call that has no data. ProcessRecord then checks each record
 * and dispatches on Format. Each Write method flattens the folder lists of the current batch,
 * skipping mailboxes whose list fails the HasData check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using WelsaDex.ExchangeTools.PowerShell.Data;

namespace WelsaDex.ExchangeTools.PowerShell.Commands
{
    [Cmdlet(VerbsCommon.Select, "PublicFolderData"), Description("Represents data in a public folder.")]
    public class SelectPublicFolderDataCommand : PSCmdlet
    {
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 0, HelpMessage = "Format of the data to select")]
        public DataFormat Format { get; set; }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, Position = 1, HelpMessage = "All Public Folder mailbox data")]
        public PublicFolderMailboxData[] PublicFolderMailboxData { get; set; }

        /// <summary>
        /// This runs before pipeline values are bound, so the check only applies when nothing is
        /// being piped in; piped batches are checked in ProcessRecord instead.
        /// </summary>
        protected override void BeginProcessing()
        {
            // Validate parameters
            if (!MyInvocation.ExpectingInput && !Utils.HasData(this.PublicFolderMailboxData))
            {
                throw new ArgumentException("No public folder mailbox data provided");
            }
        }

        /// <summary>
        /// This runs once per piped batch, so two piped arrays produce two separate output arrays,
        /// not one merged array.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Validate parameters
            Errors.AssertHasData(this.PublicFolderMailboxData);

            // Each case returns right after writing its output; an enum value not listed here,
            // such as a cast integer, falls to default and throws.
            switch (this.Format)
            {
                case DataFormat.UniqueMailboxes:
                    this.WriteMailboxes();
                    return;

                case DataFormat.FoldersWithMailboxes:
                    this.WriteFoldersWithMailboxes();
                    return;

                case DataFormat.MailEnabledFolderIdentities:
                    this.WriteMailEnabledFolderIdentities();
                    return;

                case DataFormat.FolderEmailAddresses:
                    this.WriteFolderEmailAddresses();
                    return;

                default:
                    throw new ArgumentException(Utils.Format("Unsupported DataFormat provided: {0}", this.Format));
            }
        }

        private void WriteMailboxes()
        {
            // Names are copied as they are, with no deduplication here, so two entries with the
            // same MailboxName give that name twice.
            string[] mailboxes = this.PublicFolderMailboxData.Select(p => p.MailboxName).ToArray();
            this.WriteObject(mailboxes);
        }

        private void WriteFoldersWithMailboxes()
        {
            // Each folder becomes one mapping that carries its owning mailbox's name; a mailbox
            // with three folders adds three mappings.
            List<PublicFolderMailboxMapping> folderMailboxes = new List<PublicFolderMailboxMapping>();
            foreach (PublicFolderMailboxData mailboxData in this.PublicFolderMailboxData)
            {
                if (Utils.HasData(mailboxData.PublicFolderList))
                {
                    mailboxData.PublicFolderList.ForEach(d =>
                    {
                        folderMailboxes.Add(new PublicFolderMailboxMapping()
                        {
                            Identity = d.Identity,
                            Name = d.Name,
                            ParentPath = d.ParentPath,
                            MailboxName = mailboxData.MailboxName
                        });
                    });
                }
            }

            // Passing an array to WriteObject sends it down the pipeline as a single object, not
            // element by element.
            this.WriteObject(folderMailboxes.ToArray());
        }

        private void WriteMailEnabledFolderIdentities()
        {
            List<string> identityList = new List<string>();
            foreach (PublicFolderMailboxData mailboxData in this.PublicFolderMailboxData)
            {
                if (Utils.HasData(mailboxData.PublicFolderList))
                {
                    // Only folders with MailEnabled set to true contribute their Identity.
                    mailboxData.PublicFolderList.Where(p => p.MailEnabled).ForEach(p => identityList.Add(p.Identity));
                }
            }

            this.WriteObject(identityList.ToArray());
        }

        private void WriteFolderEmailAddresses()
        {
            List<PublicFolderData> publicFolderDatum = new List<PublicFolderData>();
            foreach (PublicFolderMailboxData mailboxData in this.PublicFolderMailboxData)
            {
                if (Utils.HasData(mailboxData.PublicFolderList))
                {
                    // This uses the same MailEnabled filter as the identity list, but it keeps
                    // each whole folder object instead of only its Identity.
                    mailboxData.PublicFolderList.Where(p => p.MailEnabled).ForEach(p => publicFolderDatum.Add(p));
                }
            }

            this.WriteObject(publicFolderDatum.ToArray());
        }
    }
}
