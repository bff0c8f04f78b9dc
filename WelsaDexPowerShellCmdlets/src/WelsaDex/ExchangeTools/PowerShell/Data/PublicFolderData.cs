using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace WelsaDex.ExchangeTools.PowerShell.Data
{
    /// <summary>
    /// A location-agnostic public folder data structure represents/encompasses a public folder with metadata.
    /// </summary>
    public class PublicFolderData
    {
        public PublicFolderEmailAddress[] EmailAddresses { get; set; }

        /// <summary>
        /// The type of folder: for example, for mail public folders, the FolderClass is "IPF.Note". 
        /// </summary>
        public string FolderClass { get; set; }

        /// <summary>
        /// The size, in bytes, of the public folder.
        /// </summary>
        public long FolderSize { get; set; }

        /// <summary>
        /// Folder path with the name of the folder.
        /// </summary>
        public string Identity { get; set; }

        public bool IsValid { get; set; }

        /// <summary>
        /// The number of items contained in the public folder
        /// </summary>
        public long ItemCount { get; set; }

        /// <summary>
        /// Whether the folder is mail enabled
        /// </summary>
        public bool MailEnabled { get; set; }

        /// <summary>
        /// Name of the public folder itself.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Path to the folder (includes its name).
        /// </summary>
        public string ParentPath { get; set; }
        /// <summary>
        /// Determines if the folder is a public folder containing email/calendar/contact/tasks.
        /// </summary>
        /// <returns>Email, calendar, contact, or if no folder class was provided true.</returns>
        /// <remarks>
        /// Extracted from Exchange Server documentation.
        /// http://msdn.microsoft.com/en-us/library/office/bb421165(v=exchg.80).aspx
        /// 
        /// IPF.Contact    Contact
        /// IPF.Appointment    Calendar
        /// IPF.Note    Email
        /// IPF.Task    Task List
        /// </remarks>
        public bool IsMailFolder()
        {
            // An empty or whitespace class counts as mail. Apart from that, only "IPF.Note"
            // counts, compared ordinally and ignoring case, so IPF.Contact, IPF.Appointment and
            // IPF.Task return false.
            return string.IsNullOrWhiteSpace(this.FolderClass) || Utils.EqualsNeutral(this.FolderClass, "IPF.Note", CompareOptions.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Represents an email address of a public folder.
    /// </summary>
    public class PublicFolderEmailAddress
    {
        public string SmtpAddress { get; set; }

        /// <summary>
        /// An email address in the format specified by the type of email address.
        /// </summary>
        public string AddressString { get; set; }

        /// <summary>
        /// An email address assigned to the public folder.
        /// </summary>
        public string ProxyAddressString { get; set; }

        /// <summary>
        /// A string that describes the type of email address to be assigned to the object.
        /// </summary>
        public string PrefixString { get; set; }

        /// <summary>
        /// Indicates whether this is the primary email address among all email addresses.
        /// </summary>
        public bool IsPrimaryAddress { get; set; }
    }
}
