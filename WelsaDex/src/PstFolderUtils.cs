using System;

namespace WelsaDex
{
    /// <summary>
    /// Utility class to help transform Exchange folder name to Pst folder name.
    /// </summary>
    public static class PstFolderUtils
    {
        /// <summary>
        /// Transforms an Exchange folder name to a Pst folder name. Replace "/" with "_".
        /// </summary>
        /// <param name="name">folder name</param>
        /// <returns>Pst folder name</returns>
        public static string FixFolderName(string name)
        {
            // Null is rejected before Replace is called.
            Errors.AssertNotNull(name);
            // Only '/' is replaced. For example, "Inbox/Archive" becomes "Inbox_Archive".
            return name.Replace('/', '_');
        }
    }
}
