using System;
using System.Text.RegularExpressions;

namespace WelsaDex
{
    /// <summary>
    /// Utility class to extract item size from messages. Message
    /// must include pattern "({number} bytes)"
    /// </summary>
    /// <remarks>
    /// Use case:
    /// Read item size from the error message eg. (Eg. for an upload item you might have a location with size, or for download item a file name with size).
    /// Eg. Email Export job item 3 of 10:  "Archive: mailbox.example" - "Archive.pst" (89,170,067 bytes)
    /// this will return 89170067 which is the size in bytes.
    ///
    /// Example:
    ///
    /// catch (Exception exception)
    /// {
    ///     string errorMessage = exception.Message;
    ///     if (ItemSizeParser.TryParseItemSizeToBytes(errorMessage, out long itemSize))
    ///     {
    ///         return;
    ///     }       
    /// }
    /// </remarks>
    public static class ItemSizeParser
    {
        public static readonly Regex ItemSizeRegex = new Regex(ITEM_SIZE_REGEX_PATTERN, RegexOptions.Compiled);

        /// <summary>
        /// Match pattern for "({number} bytes)" and extracts number as group capture
        /// </summary>
        public const string ITEM_SIZE_REGEX_PATTERN = @"\(([^()]*) bytes\)";

        /// <summary>
        /// Parses itemsize from the error message and converts it to bytes
        /// </summary>
        /// <param name="itemSizeString">Error message presumably including itemsize</param>
        /// <exception cref="ItemSizeParsingException">If it cannot be parsed into a valid itemsize.</exception>
        /// <returns>Returns itemsize in bytes</returns>
        public static long ParseItemSizeToBytes(string itemSizeString)
        {
            if (!TryParseItemSizeToBytes(itemSizeString, out long itemSize))
            {
                throw new ItemSizeParsingException(itemSizeString);
            }

            return itemSize;
        }

        /// <summary>
        /// Tries to extract size from the error message and converts it to bytes
        /// </summary>
        /// <param name="itemSizeString">Error message presumably including itemsize</param>
        /// <param name="itemSize">Extracted itemsize in bytes, or 0 if null/empty/whitespace or no match, or exception.</param>
        /// <returns>True if successful</returns>
        public static bool TryParseItemSizeToBytes(string itemSizeString, out long itemSize)
        {
            itemSize = 0;
            if (string.IsNullOrWhiteSpace(itemSizeString))
            {
                return false;
            }

            Match resultMatch = ItemSizeRegex.Match(itemSizeString);
            if (!resultMatch.Success)
            {
                return false;
            }

            if (resultMatch.Groups.Count <= 1)
            {
                return false;
            }

            return long.TryParse(resultMatch.Groups[1].Value, System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out itemSize);
        }
    }

    public class ItemSizeParsingException : Exception
    {
        public ItemSizeParsingException(string itemSizeString) : base(Utils.Format(@"Cannot parse item size string: ""{0}""", itemSizeString))
        {
        }
    }
}
