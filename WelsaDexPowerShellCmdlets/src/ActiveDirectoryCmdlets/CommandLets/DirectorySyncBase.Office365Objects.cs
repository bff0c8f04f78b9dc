using System.DirectoryServices;

namespace ActiveDirectoryCmdlets.CommandLets
{
    public abstract partial class BaseActiveDirectoryToOffice365DirectorySync
    {
        /// <summary>
        /// Creates the Office 365 object for a directory object that has none.
        /// </summary>
        protected abstract void CreateOffice365Object(SearchResult adObject);

        /// <summary>
        /// Updates the Office 365 object with the given id from its directory object.
        /// </summary>
        protected abstract void UpdateOffice365Object(string id, SearchResult adObject);

        /// <summary>
        /// Deletes the Office 365 object with the given id, which has no directory object.
        /// </summary>
        protected abstract void DeleteOffice365Object(string id);
    }
}
