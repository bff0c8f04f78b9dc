using System.Collections.Generic;
using System.Linq;

namespace WelsaDex.ExchangeTools.PowerShell.Data
{
    /// <summary>
    /// Represents a public folder mailbox.
    /// </summary>
    public class PublicFolderMailboxData
    {
        #region Properties

        public string MailboxName { get; set; }
        public List<PublicFolderData> PublicFolderList { get; set; }

        /// <summary>
        /// The root folder path of a Public Folder Tree
        /// </summary>
        public string RootIdentity { get; set; }

        /// <summary>
        /// Any filters applied to folders as part of Public Folder Tree.
        /// </summary>
        /// <remarks>
        /// This is a 'leaky abstraction' in that not only the user, but the code logic and structure, needs to know about this 
        /// property. However this is can be useful for tracking via logging and output, etc.
        /// </remarks>
        public List<string> FolderFilterList { get; set; }

        #endregion Properties
        #region Calculations

        /// <summary>
        /// ["A", "B"] → "A | B". An empty list gives "", and a list set to null makes the getter
        /// throw.
        /// </summary>
        public string FolderFilterString { get { return string.Join(" | ", FolderFilterList); } }

        /// <summary>
        /// The total size (in bytes) of all public folder contents within the tree.
        /// </summary>
        public long MailboxSize
        {
            get
            {
                // Null or empty lists give 0 rather than throwing.
                if (!Utils.HasData(this.PublicFolderList))
                {
                    return 0;
                }

                // Sums over the list with duplicates included, e.g. folders of 100, 200 and 300
                // bytes → 600.
                return this.PublicFolderList.Sum((PublicFolderData pf) => { return pf.FolderSize; });
            }
        }

        /// <summary>
        /// Gets the total number of items in all public folders within the the tree.
        /// </summary>
        public long ItemCount
        {
            get
            {
                if (!Utils.HasData(this.PublicFolderList))
                {
                    return 0;
                }

                return this.PublicFolderList.Sum((PublicFolderData pf) => { return pf.ItemCount; });
            }
        }

        #endregion Calculations
        #region Constructors

        public PublicFolderMailboxData()
            : this(null)
        {
        }

        public PublicFolderMailboxData(string name)
        {
            // A null name is replaced with "PFMailbox-" plus a new sequential Guid, so every
            // mailbox has a name.
            this.MailboxName = name ?? Utils.Format("PFMailbox-{0}", Utils.NewSequentialGuid());
            // Both lists start empty, so the getters work on a new instance. The setters can still
            // replace them with null.
            this.PublicFolderList = new List<PublicFolderData>();
            this.FolderFilterList = new List<string>();
        }

        #endregion Constructors
        #region Methods

        /// <summary>
        /// Add public folders and all of their subfolders to the mailbox
        /// </summary>
        public void AddPublicFolderToMailbox(params PublicFolderData[] publicFolderData)
        {
            Errors.AssertNotNull(publicFolderData);
            // Only the items passed are appended. Duplicates are kept and no subfolders are looked
            // up.
            this.PublicFolderList.AddRange(publicFolderData);
        }
        #endregion Methods
    }

    /// <summary>
    /// Maps a public folder to the mailbox that holds it.
    /// </summary>
    public class PublicFolderMailboxMapping
    {
        /// <summary>
        /// Folder path with the name of the folder.
        /// </summary>
        public string Identity { get; set; }

        /// <summary>
        /// Name of the public folder itself.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// For hose endpoints, the mailbox to which the Public Folder / Public Folder Tree belongs to.
        /// </summary>
        public string MailboxName { get; set; }

        /// <summary>
        /// Path to the folder (includes its name).
        /// </summary>
        public string ParentPath { get; set; }
    }
}
