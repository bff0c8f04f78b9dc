/*
 * Enumerations selecting the output layout of data and how public folders are grouped.
 */
namespace WelsaDex.ExchangeTools.PowerShell.Data
{
    public enum DataFormat
    {
        UniqueMailboxes,
        FoldersWithMailboxes,
        MailEnabledFolderIdentities,
        FolderEmailAddresses,
    }

    public enum PublicFolderGroupingType
    {
        Default,
        SharedMailbox
    }
}
