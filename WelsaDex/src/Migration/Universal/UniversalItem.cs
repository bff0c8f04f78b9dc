using System;

namespace WelsaDex.Migration.Universal
{
    /// <summary>
    /// List of the types of item processed
    /// </summary>
    [Flags]
    public enum UniversalItemType
    {
        /// <summary>
        /// Each type is a single bit so types can be combined with |, for example Contact | Mail =
        /// 5.
        /// </summary>
        None = 0,
        Contact = 1,
        Calendar = 2,
        Mail = 4,
        Journal = 8,
        Note = 16,
        Task = 32,
        Folder = 64,
        Rule = 128,
        Conversation = 256,
        ContactGroup = 512,
        DocumentFile = 1024,
        Song = 2048,
        Permissions = 4096,
        ArchiveSlice = 8192,
        ArchiveFileMetadata = 16384,
        ArchiveFile = 32768,
        ArchiveEmailAddress = 65536,
        ArchiveEmail = 131072,
        MassStorageFile = 262144,
        SecurityGroup = 524288,
        PermissionLevels = 1048576,
        DocumentLibraryPermissions = 2097152,
        List = 4194304,
        EAMExtractionItem = 8388608,
        DatabaseItem = 16777216,
        Shortcut = 33554432,
        Structure = 67108864,
        Metadata = 134217728,
        Version = 268435456,
        OneNoteTab = 536870912,
        /// <summary>
        /// PrivateChat is 1 &lt;&lt; 30, the highest positive bit of an int; only the sign bit
        /// remains above it.
        /// </summary>
        PrivateChat = 1073741824,
        // Every new item type needs a new number to uniquely identify it as a new type
        NewItemTypeIdentifier = 1 << 31,

        // Extended Universal Item types
        User = 1,
        Group = 2
    }

    public enum UniversalExtendedItemType {
        None = 0,

        /// <summary>
        /// The following members count up from 102: User is 103, Group 104, OU 105.
        /// </summary>
        AutomaticReplies = 102,
        User = AutomaticReplies + 1,
        Group = User + 1,
        OU = Group + 1
    }
}
