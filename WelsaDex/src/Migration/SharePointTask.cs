/*
 * Defines the enumerations that label a migration task: its action, the item kind it handles, the
 * kind of work it waits on, and whether it is a retry.
 */
namespace WelsaDex.Migration {
    public enum TaskAction {
        Export,
        Import,

        Initialization,

        TestCredentials,

        ExportInitialization,
        ImportInitialization,

        ExportPreparation,
        ImportPreparation,

        ImportTestCredentials,
        ExportTestCredentials
    }

    public enum TaskItem {
        Email,
        Calendar,
        Contact,
        Task,
        Journal,
        Note,
        Folder,
        Rule,
        DocumentFile,
        Permissions,
        ArchiveSlice,
        ArchiveFileMetadata,
        ArchiveFile,
        /// <summary>
        /// ArchiveFile is implicitly 12, so the explicit 14 leaves 13 unused; members added above
        /// it would shift the implicit values before it.
        /// </summary>
        ArchiveEmail = 14,
        MassStorageFile,
        SecurityGroup = 16,
        PermissionLevels,
        DocumentLibraryPermissions,
        List,
        EAMExportItem,
        DatabaseItem,
        Conversation,
        ContactGroup,
        Structure,
        Shortcut,
        Metadata,
        Version,
        OneNoteTab,
        PrivateChat,
        Song,
        AutomaticReplies = 31,

        /// <summary>
        /// User, Group and OU are fixed at 32 to 34 so inserting members above cannot renumber
        /// them.
        /// </summary>
        User = 32,
        Group = 33,
        OU = 34
    }

    public enum TaskKind {
        Authentication,
        Network,
        WaitForEndOther,
        WaitForSelfThrottling,
        FileSystemWrite,
        FileSystemRead
    }

    public enum TaskState {
        Normal,
        Retry
    }
}
