namespace WelsaDex.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Allows tokenization and join of strings
    /// </summary>
    public class StringTokenizer
    {
        /// <summary>
        /// Format for generating the escaped separator regex.
        /// </summary>
        private const string ESCAPED_SEPARATOR_REGEX_FORMAT = @"(?<=(?<!{0})(?:{0}{0})*){1}";

        /// <summary>
        /// The separator to escape in strings
        /// </summary>
        private string separator;

        /// <summary>
        /// The escape string that accompanies the separator
        /// </summary>
        private string escapeString;

        /// <summary>
        /// The escaped separator that will replace all occurrences of separator in the input strings
        /// </summary>
        private string escapedSeparator;

        /// <summary>
        /// Initializes a new instance of the <see cref="StringTokenizer"/> class.
        /// </summary>
        /// <param name="separator">The separator.</param>
        /// <param name="escapeString">The escape string.</param>
        public StringTokenizer(string separator, string escapeString)
        {
            Errors.AssertNotNullNorEmpty(separator, nameof(separator));
            // The escape string must contain a non-whitespace character, while the separator only
            // has to be non-empty.
            Errors.AssertNotNullNorWhiteSpace(escapeString, nameof(escapeString));

            this.separator = separator;
            this.escapeString = escapeString;

            // The escaped separator is the escape string followed by the separator; with separator
            // "," and escape "\" it is "\,".
            this.escapedSeparator = this.escapeString + this.separator;
        }

        /// <summary>
        /// Escapes the separator strings in the given input string by replacing all occurrences of
        /// the specified separator by the escaped separator obtained by prepending the escape string before the separator.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns>The input string with escaped separators.</returns>
        public string Escape(string input)
        {
            // Null, empty and whitespace-only inputs are returned unchanged.
            if (string.IsNullOrWhiteSpace(input))
            {
                return input;
            }

            // Escape strings already in the input are doubled first, so an input ending in the
            // escape string does not escape the separator that Join puts after it.
            return input.Replace(this.escapeString, this.escapeString + this.escapeString).Replace(this.separator, this.escapedSeparator);
        }

        /// <summary>
        /// Unescapes the separator strings in the given input string by replacing all
        /// existing escaped separators by the unescaped separator.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns>The input string with unescaped separators.</returns>
        public string Unescape(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return input;
            }

            // Every occurrence of escape+separator is collapsed, including ones that were not
            // produced by Escape, and then every doubled escape string.
            return input.Replace(this.escapedSeparator, this.separator).Replace(this.escapeString + this.escapeString, this.escapeString);
        }

        /// <summary>
        /// Joins all the strings in the specified collection by separating them with the specified separator.
        /// </summary>
        /// <param name="inputs">The strings to be joined that must not be null or contain null elements.</param>
        /// <returns>The joined string.</returns>
        public string Join(IEnumerable<string> inputs)
        {
            // The sequence is materialized once so it is not enumerated twice; a null sequence or
            // null element throws here or in Escape.
            string[] inputsArray = inputs.ToArray();
            // An empty collection gives an empty string, which Split turns back into an empty
            // array rather than one empty token.
            if (!inputsArray.HasData())
            {
                return string.Empty;
            }

            // Each token is escaped before joining so that separators inside it survive Split as
            // part of the token.
            IEnumerable<string> escapedStrings = inputsArray.Select(Escape);
            return string.Join(this.separator, escapedStrings);
        }

        /// <summary>
        /// Splits the specified string separated by the specified separator.
        /// </summary>
        /// <param name="input">The input string to split.</param>
        /// <param name="splitOptions">The split action to perform on the input string. Allows removing empty entries and trimming on each entry.</param>
        /// <param name="maxSplitTimeout">The maximum split timeout. If the timeout expires a <see cref="RegexMatchTimeoutException"/> is thrown.</param>
        /// <returns>The specified string was split by the separator.</returns>
        public string[] Split(string input, StringTokenizerSplitOptions splitOptions = StringTokenizerSplitOptions.None, TimeSpan? maxSplitTimeout = default)
        {
            if (string.IsNullOrEmpty(input))
            {
                // Null or empty input gives an empty array, not one empty token.
                return new string[0];
            }

            // With NoRegexEscapeSeparator the separator is used as a regex pattern as written, so
            // its metacharacters take effect.
            string separatorRegex = splitOptions.HasFlag(StringTokenizerSplitOptions.NoRegexEscapeSeparator) ? this.separator : Regex.Escape(this.separator);
            
            string[] split = null;

            // We split the string using a regex expression that splits using the separator string but ignoring escaped versions of that string (all instances of the escapedSeparator string).
            if (maxSplitTimeout.HasValue)
            {
                // The pattern splits on a separator after an even number of escape strings (a
                // doubled one is a literal); with "," and "\" it becomes (?<=(?<!\\)(?:\\\\)*),.
                split = Regex.Split(input, Utils.Format(ESCAPED_SEPARATOR_REGEX_FORMAT, Regex.Escape(this.escapeString), separatorRegex), RegexOptions.None, maxSplitTimeout.Value);
            }
            else
            {
                split = Regex.Split(input, Utils.Format(ESCAPED_SEPARATOR_REGEX_FORMAT, Regex.Escape(this.escapeString), separatorRegex));
            }
            
            IEnumerable<string> tokens = default;
            if (splitOptions.HasFlag(StringTokenizerSplitOptions.RemoveEmptyEntries))
            {
                // RemoveEmptyEntries also drops whitespace-only tokens, and it is checked before
                // trimming or unescaping.
                tokens = split.Where(element => !string.IsNullOrWhiteSpace(element));
            }
            else
            {
                tokens = split;
            }
            
            // Unescape the tokens to remove the escape string in-line with the provided separator.
            if (!splitOptions.HasFlag(StringTokenizerSplitOptions.TrimEntries))
            {
                // Unescaping runs after splitting, because doing it first would turn escaped
                // separators back into split points.
                return tokens.Select(element => this.Unescape(element)).ToArray();
            }

            // Trimming happens after unescaping, so whitespace next to an escaped separator inside
            // a token is kept.
            return tokens.Select(element => this.Unescape(element).Trim()).ToArray();
        }
    }
}
