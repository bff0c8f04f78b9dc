using System;

namespace WelsaDex.Serialization
{
    /// <summary>
    /// Replacement for StringSplitOptions and thus avoid unnecessary dependency to use a WelsaDex string tokenizer
    /// </summary>
    [Flags]
    public enum StringTokenizerSplitOptions
    {
        /// <summary>
        /// Options are bits and may be combined, for example TrimEntries | RemoveEmptyEntries = 3.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Trims each entry
        /// </summary>
        TrimEntries = 1,
        
        /// <summary>
        /// Same as the StringSplitOptions.RemoveEmptyEntries
        /// </summary>
        RemoveEmptyEntries = 2,
        
        /// <summary>
        /// Does not regex-escape the separator
        /// </summary>
        NoRegexEscapeSeparator = 4,
        
    }
}
