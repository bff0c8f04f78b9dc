/*
 * Collects public folder records from the pipeline, splits them among public folder mailboxes by
 * size, and writes the resulting mailbox list. BeginProcessing first checks MailboxSize and
 * GroupingType. ProcessRecord gathers records into allPublicFolders, and EndProcessing filters
 * them and picks a split. Default grouping drops mail folders under non-mail parents and packs
 * each remaining folder into the first mailbox with room. SharedMailbox grouping keeps every
 * folder and builds a parent/child tree from ParentPath, so that whole subtrees stay in one
 * mailbox and each placement is recorded as a regex folder filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.ExchangeTools.PowerShell.Data;
using WelsaDex.PowerShell;


namespace WelsaDex.ExchangeTools.PowerShell.Commands
{
    /// <summary>
    /// Splits public folders into public folder mailboxes.
    /// </summary>
    [Cmdlet(VerbsCommon.Split, "PublicFoldersIntoMailboxes")]
    [Description("Represents splitting the public folders into mailboxes.")]
    public class SplitPublicFoldersIntoMailboxesCommand : PSCmdlet
    {
        /// <summary>
        /// Tree node over one PublicFolderData; ChildList starts empty and only
        /// SplitPublicFolderSharedMailbox fills it, linking nodes by ParentPath.
        /// </summary>
        private class PublicFolderNode
        {
            public PublicFolderData PublicFolderData { get; private set; }

            public string Identity { get { return this.PublicFolderData.Identity; } }

            public string ParentPath { get { return this.PublicFolderData.ParentPath; } }

            public long FolderSize { get { return this.PublicFolderData.FolderSize; } }

            public List<PublicFolderNode> ChildList { get; private set; }

            /// <summary>
            /// Recomputed on each read by walking the whole subtree, e.g. a 2 GB folder with leaf
            /// children of 1 GB and 3 GB gives 6 GB; callers read it repeatedly inside loops, so
            /// deep trees are walked many times.
            /// </summary>
            public long TotalFolderSize
            {
                get
                {
                    if (!Utils.HasData(this.ChildList))
                    {
                        return this.FolderSize;
                    }

                    long totalSize = this.FolderSize;

                    this.ChildList.ForEach(c => { totalSize += c.TotalFolderSize; });

                    return totalSize;
                }
            }

            public PublicFolderNode(PublicFolderData publicFolderData)
            {
                Errors.AssertNotNull(publicFolderData);

                this.PublicFolderData = publicFolderData;
                this.ChildList = new List<PublicFolderNode>();
            }

            /// <summary>
            /// Pre-order list: this folder first, then each child's subtree in ChildList order.
            /// </summary>
            public List<PublicFolderData> GetAllFolders()
            {
                List<PublicFolderData> publicFolderDataList = new List<PublicFolderData>(new PublicFolderData[] { this.PublicFolderData });

                this.ChildList.ForEach(c => { publicFolderDataList.AddRange(c.GetAllFolders()); });

                return publicFolderDataList;
            }

            /// <summary>
            /// IPM_SUBTREE maps to "/"; any other identity gets forward slashes with leading
            /// slashes removed, e.g. "\Sales\EU" becomes "Sales/EU".
            /// </summary>
            public string GetRootIdentity()
            {
                if (Utils.EqualsNeutral(this.PublicFolderData.Name, "IPM_SUBTREE", System.Globalization.CompareOptions.OrdinalIgnoreCase))
                {
                    return "/";
                }

                return this.Identity.Replace("\\", "/").TrimStart('/');
            }
        }

        /// <summary>
        /// Not mandatory, but the default of 0 fails the check in BeginProcessing, so callers must
        /// supply a positive number of gigabytes.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 0, HelpMessage = "Maximum size of the Public Folder Mailbox in Gigabytes")]
        public int MailboxSize { get; set; }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, Position = 1, HelpMessage = "All Public Folders to split amongst the Public Folder Mailboxes")]
        public PublicFolderData[] PublicFolders { get; set; }

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 2, HelpMessage = "Public folders mailbox name prefix")]
        public string MailboxNamePrefix { get; set; }

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 3, HelpMessage = "Public folders grouping type")]
        public PublicFolderGroupingType GroupingType { get; set; }

        /// <summary>
        /// Starting number for the two-digit suffix of mailboxes created by a SharedMailbox split;
        /// the single-mailbox case always uses "00" instead.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, Position = 4, HelpMessage = "Public folders mailbox name suffix index start value")]
        public int MailboxNameSuffixIndexStart { get; set; }



        /// <summary>
        /// Runs once before any record is bound, so these corrections apply to the whole split.
        /// </summary>
        protected override void BeginProcessing()
        {
            if (this.MailboxSize <= 0)
            {
                throw new ArgumentException("MailboxSize must be a positive integer.");
            }

            // Capping at 49 keeps the value inside the 50 GB limit that both split methods assert.
            if (this.MailboxSize > 49)
            {
                this.WriteWarning("MailboxSize cannot be set larger than 49GB. Setting MailboxSize to 49GB.");
                this.MailboxSize = 49;
            }

            // Only SharedMailbox and Default are handled further on, so any other value is reset
            // here rather than reaching EndProcessing.
            if (this.GroupingType != PublicFolderGroupingType.SharedMailbox && this.GroupingType != PublicFolderGroupingType.Default)
            {
                this.WriteWarning(Utils.Format("Unknown public folder grouping type {0}, switching to the default grouping.", this.GroupingType));

                this.GroupingType = PublicFolderGroupingType.Default;
            }
        }

        /// <summary>
        /// Accumulates records across every ProcessRecord call; EndProcessing reads it only once.
        /// </summary>
        private readonly List<PublicFolderData> allPublicFolders = new List<PublicFolderData>();

        protected override void ProcessRecord()
        {
            // PublicFolders binds from the pipeline, so this runs once per record; the records are
            // collected here and split together in EndProcessing.
            if (Utils.HasData(this.PublicFolders))
            {
                this.allPublicFolders.AddRange(this.PublicFolders);
            }
        }

        protected override void EndProcessing()
        {
            // Returns before filtering, so FilterFolders and the split methods never see an empty
            // list from here.
            if (!Utils.HasData(this.allPublicFolders))
            {
                this.WriteWarning("No Public Folders found for splitting.");
                return;
            }

            List<PublicFolderData> filteredPublicFolders = this.FilterFolders(this.allPublicFolders.ToArray());

            Errors.AssertNotNull(filteredPublicFolders);

            // SharedMailbox keeps subtrees together, while Default packs folders one at a time.
            List<PublicFolderMailboxData> publicFolderMailboxDataList = 
                this.GroupingType == PublicFolderGroupingType.SharedMailbox ? 
                    this.SplitPublicFolderSharedMailbox(filteredPublicFolders, this.MailboxSize) : 
                    this.SplitPublicFolders(filteredPublicFolders, this.MailboxSize);

            Errors.AssertNotNull(publicFolderMailboxDataList);

            // The whole list is written as a single pipeline object rather than one object per
            // mailbox.
            this.WriteObject(publicFolderMailboxDataList);
        }

        /// <summary>
        /// Filters out mail folders with non-mail folder roots
        /// </summary>
        private List<PublicFolderData> FilterFolders(PublicFolderData[] publicFolderData)
        {
            if (!Utils.HasData(publicFolderData))
            {
                // A null result is caught by the AssertNotNull in EndProcessing, but that branch
                // cannot run there because EndProcessing has already checked HasData.
                return null;
            }

            // Folders are packed in descending order. The filter below walks that order in reverse,
            // so each non-mail parent is found before the mail folders beneath it.
            IEnumerable<PublicFolderData> pfDataEnumerable = publicFolderData.OrderByDescending(p =>p.Identity);
            List<PublicFolderData> filteredList = new List<PublicFolderData>();

            // SharedMailbox grouping skips the filter and returns every folder, IPM_SUBTREE
            // included, in descending identity order.
            if (this.GroupingType == PublicFolderGroupingType.SharedMailbox)
            {
                filteredList.AddRange(pfDataEnumerable);
                return filteredList;
            }

            // Holds the latest non-mail folder identity plus a trailing "\", so "\A" does not also
            // match a sibling such as "\AB".
            string nonMailFolderPath = null;
            foreach (PublicFolderData pfData in pfDataEnumerable.Reverse())
            {
                // IPM_SUBTREE is neither kept nor used as a prefix, so it cannot hide every folder
                // beneath it.
                if (Utils.EqualsNeutral(pfData.Name, "IPM_SUBTREE", System.Globalization.CompareOptions.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Non-mail folders are never added. Example: non-mail "\A" sets the prefix "\A\",
                // mail folder "\A\B" is then skipped, and mail folder "\C" is kept.
                if (!pfData.IsMailFolder())
                {
                    // Only one non-mail prefix is tracked at a time. Mail folders are skipped only
                    // when they start with the most recent non-mail path plus "\".
                    if (string.IsNullOrWhiteSpace(nonMailFolderPath) || !pfData.Identity.StartsWith(nonMailFolderPath))
                    {
                        // A non-mail folder nested inside the current prefix leaves the outer
                        // prefix in place, since that prefix already covers it.
                        nonMailFolderPath = Utils.Format("{0}\\", pfData.Identity);
                    }
                }
                else if (string.IsNullOrWhiteSpace(nonMailFolderPath) || !pfData.Identity.StartsWith(nonMailFolderPath))
                {
                    filteredList.Add(pfData);
                }
            }
            // Restores descending identity order, the same order the SharedMailbox branch returns.
            filteredList.Reverse();

            // Allows one dropped folder, such as IPM_SUBTREE, without a warning; the count
            // reported is the total minus the kept folders.
            if (filteredList.Count < (publicFolderData.Length - 1))
            {
                this.WriteWarning(Utils.Format("Filtered out {0} public folders because of non-mail folder roots.", publicFolderData.Length - filteredList.Count));
            }

            return filteredList;
        }

        /// <summary>
        /// First-fit packing for Default grouping: a folder goes into the current mailbox, or else
        /// the earliest mailbox with room, or else a new one.
        /// </summary>
        private List<PublicFolderMailboxData> SplitPublicFolders(List<PublicFolderData> publicFolderDataList, int mailboxSize)
        {
            Errors.AssertHasData(publicFolderDataList);
            Errors.Assert(mailboxSize > 0);
            Errors.Assert(mailboxSize <= 50, "Maximum size of a public folder mailbox is 50 GB. Cannot set the size to {0} GB.", mailboxSize);

            // Casting to long before multiplying avoids int overflow; 49 GB becomes 52,613,349,376
            // bytes.
            long mailboxSizeInBytes = (long)mailboxSize * 1024 * 1024 * 1024;
            List<PublicFolderMailboxData> publicFolderMailboxDataList = new List<PublicFolderMailboxData>();

            // The list starts with one empty mailbox, so the first folder always fits unless it
            // alone exceeds the limit.
            PublicFolderMailboxData publicFolderMailboxData = new PublicFolderMailboxData();
            publicFolderMailboxDataList.Add(publicFolderMailboxData);

            foreach (PublicFolderData publicFolderData in publicFolderDataList)
            {
                // Step 1. Current mailbox - explicitly check for adding to current mailbox to avoid loop for "first available" logic.
                if (publicFolderMailboxData.MailboxSize + publicFolderData.FolderSize <= mailboxSizeInBytes)
                {
                    publicFolderMailboxData.AddPublicFolderToMailbox(publicFolderData);
                    continue;
                }

                // Step 2. Grab the first mailbox with available capacity
                publicFolderMailboxData = publicFolderMailboxDataList.FirstOrDefault(m => m.MailboxSize + publicFolderData.FolderSize <= mailboxSizeInBytes);
                if (publicFolderMailboxData != null)
                {
                    publicFolderMailboxData.AddPublicFolderToMailbox(publicFolderData);
                    continue;
                }

                // Step 3. Create a new mailbox if:
                //         a) none have available capacity
                //         b) the folder data is larger than the maximum mailbox size
                //         This will guarantee successful mailbox assignments for all public folders with sizes >= 0 despite any size restrictions.
                publicFolderMailboxData = new PublicFolderMailboxData();
                publicFolderMailboxData.AddPublicFolderToMailbox(publicFolderData);
                publicFolderMailboxDataList.Add(publicFolderMailboxData);

                // The oversized folder still gets a mailbox of its own; it is only reported.
                if (publicFolderData.FolderSize > mailboxSizeInBytes)
                {
                    this.WriteWarning(Utils.Format("Found a single folder that is larger than the maximum mailbox size of {0} GB. Identity: {1}. Size: {2} bytes", mailboxSize, publicFolderData.Identity, publicFolderData.FolderSize));
                }
            }

            return publicFolderMailboxDataList;
        }

        /// <summary>
        /// Tree-based split for SharedMailbox grouping, where each folder filter records one placed
        /// folder or subtree.
        /// </summary>
        private List<PublicFolderMailboxData> SplitPublicFolderSharedMailbox(List<PublicFolderData> publicFolderDataList, int mailboxSize)
        {
            Errors.AssertHasData(publicFolderDataList);
            Errors.Assert(mailboxSize > 0);
            Errors.Assert(mailboxSize <= 50, "Maximum size of a public folder mailbox is 50 GB. Cannot set the size to {0} GB.", mailboxSize);

            long mailboxSizeInBytes = (long)mailboxSize * 1024 * 1024 * 1024;
            // Keyed by Identity, so a duplicate identity keeps only the last record's node.
            Dictionary<string, PublicFolderNode> publicPublicFolderNodeDictionary = new Dictionary<string, PublicFolderNode>();

            publicFolderDataList.ForEach(pf => { publicPublicFolderNodeDictionary[pf.Identity] = new PublicFolderNode(pf); });

            PublicFolderNode root = null;
            foreach (PublicFolderNode publicFolderNode in publicPublicFolderNodeDictionary.Values)
            {
                PublicFolderNode parentNode = null;
                // ParentPath must exactly match another record's Identity; a node with no such
                // match is taken as the root.
                if (!string.IsNullOrEmpty(publicFolderNode.ParentPath) && publicPublicFolderNodeDictionary.TryGetValue(publicFolderNode.ParentPath, out parentNode))
                {
                    // Found parent folder in the list.
                    parentNode.ChildList.Add(publicFolderNode);
                    continue;
                }

                // No parent folder in set. This must be a root node (or IPM_SUBTREE).
                Errors.Assert(root == null, "Two public folder root folders found ({0}, {1})", root != null ? root.Identity : string.Empty, publicFolderNode.Identity);
                root = publicFolderNode;
            }

            // Strictly less than the limit: the whole tree then goes into one mailbox named prefix
            // plus "00", holding every input folder.
            if (root.TotalFolderSize < mailboxSizeInBytes)
            {
                // Root path of the tree fits in a single mailbox.
                PublicFolderMailboxData publicFolderMailboxData = new PublicFolderMailboxData()
                {
                    MailboxName = Utils.Format("{0}00", this.MailboxNamePrefix),
                    PublicFolderList = publicFolderDataList,
                    RootIdentity = root.GetRootIdentity(),
                };

                return new List<PublicFolderMailboxData>(new PublicFolderMailboxData[] { publicFolderMailboxData });
            }

            int mailboxNameSuffixIndex = this.MailboxNameSuffixIndexStart;

            // An IPM_SUBTREE root is never placed itself; its children are queued instead. Any
            // other root is queued whole. The queue is processed breadth-first.
            Queue<PublicFolderNode> publicFolderNodeQueue = new Queue<PublicFolderNode>(Utils.EqualsNeutral(root.PublicFolderData.Name, "IPM_SUBTREE", System.Globalization.CompareOptions.OrdinalIgnoreCase) ? root.ChildList.ToArray() : new PublicFolderNode[] { root });
            List<PublicFolderMailboxData> publicFolderMailboxDataList = new List<PublicFolderMailboxData>();
            while (publicFolderNodeQueue.Count > 0)
            {
                PublicFolderNode currentNode = publicFolderNodeQueue.Dequeue();

                // Finds the first existing mailbox that can take the node's entire subtree with
                // room to spare.
                PublicFolderMailboxData publicFolderMailboxData = publicFolderMailboxDataList.FirstOrDefault(m => m.MailboxSize + currentNode.TotalFolderSize < mailboxSizeInBytes);
                if (publicFolderMailboxData == null)
                {
                    // This check uses a fixed 50 GB for the folder's own size, not MailboxSize,
                    // and throws for anything larger.
                    if (currentNode.FolderSize > (long)50 * 1024 * 1024 * 1024)
                    {
                        throw new Exception(Utils.Format("Public folder is too big to fit into a Shared Mailbox: {0} (size = {1} bytes, totalSize = {2})", currentNode.Identity, currentNode.FolderSize, currentNode.TotalFolderSize));
                    }

                    // The subtree cannot fit even an empty mailbox, so its children are queued for
                    // separate placement, and only this folder is placed, with a filter that
                    // excludes its subfolders.
                    if (currentNode.TotalFolderSize > mailboxSizeInBytes)
                    {
                        currentNode.ChildList.ForEach(c => { publicFolderNodeQueue.Enqueue(c); });
                        publicFolderMailboxData = publicFolderMailboxDataList.FirstOrDefault(m => m.MailboxSize + currentNode.FolderSize < mailboxSizeInBytes);

                        if (publicFolderMailboxData == null)
                        {
                            publicFolderMailboxData = new PublicFolderMailboxData()
                            {
                                MailboxName = Utils.Format("{0}{1:00}", this.MailboxNamePrefix, mailboxNameSuffixIndex++),
                                RootIdentity = root.GetRootIdentity(),
                            };
                            publicFolderMailboxDataList.Add(publicFolderMailboxData);
                        }

                        publicFolderMailboxData.AddPublicFolderToMailbox(currentNode.PublicFolderData);
                        publicFolderMailboxData.FolderFilterList.Add(this.CreateFolderFilter(identity: currentNode.Identity, includeSubFolders: false));
                        continue;
                    }

                    // The subtree fits an empty mailbox but no existing one, so a new mailbox is
                    // opened for it.
                    publicFolderMailboxData = new PublicFolderMailboxData()
                    {
                        MailboxName = Utils.Format("{0}{1:00}", this.MailboxNamePrefix, mailboxNameSuffixIndex++),
                        RootIdentity = root.GetRootIdentity(),
                    };
                    publicFolderMailboxDataList.Add(publicFolderMailboxData);
                }

                // Places the whole subtree, and its filter covers every subfolder.
                publicFolderMailboxData.AddPublicFolderToMailbox(currentNode.GetAllFolders().ToArray());
                publicFolderMailboxData.FolderFilterList.Add(this.CreateFolderFilter(identity: currentNode.Identity, includeSubFolders: true));
            }

            return publicFolderMailboxDataList;
        }

        /// <summary>
        /// Builds a regex negative lookahead from the identity: "\Sales\EU" gives "^(?!Sales/EU)",
        /// which rejects the folder and everything under it, or "^(?!Sales/EU$)" without
        /// subfolders, which rejects only the exact path.
        /// </summary>
        private string CreateFolderFilter(string identity, bool includeSubFolders = true)
        {
            Errors.AssertNotNullNorWhiteSpace(identity);

            identity = identity.Replace('\\', '/');
            // An identity of just "\" would become an empty pattern that excludes everything, so
            // it is rejected before the leading slashes are trimmed.
            Errors.Assert(!Utils.EqualsNeutral(identity, "/", System.Globalization.CompareOptions.OrdinalIgnoreCase), "Attempting to filter on the IPM_SUBTREE root node. This is not possible.");
            identity = identity.TrimStart('/');

            return Utils.Format("^(?!{0}{1})", identity, includeSubFolders ? string.Empty : "$");
        }
    }
}
