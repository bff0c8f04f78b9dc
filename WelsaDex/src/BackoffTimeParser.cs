using System;
using System.Text.RegularExpressions;

namespace WelsaDex
{
    /// <summary>
    /// Utility class to extract backoff time from error messages. Backoff time message results from throttling
    /// and is required to understand how long to sleep for before retrying a given operation. Error message
    /// must include pattern "Suggested backoff time {number} ms"
    /// </summary>
    /// <remarks>
    /// Use case:
    /// Read backoff time from the error message and sleep for that time before the next retry of the request.
    /// Example:
    ///
    /// catch (Exception exception)
    /// {
    ///     string errorMessage = exception.Message;
    ///     if (BackoffTimeParser.TryParseBackoffTimeToMilliseconds(errorMessage, out long backoffTimeInMilliseconds))
    ///     {
    ///         Thread.Sleep(backoffTimeInMilliseconds);
    ///     }
    ///
    ///     return;
    /// }
    /// </remarks>
    public static class BackoffTimeParser
    {
        /// <summary>
        /// Match pattern for ""Suggested backoff time {number} ms" and exctracts number as group capture
        /// </summary>
        public const string BACKOFF_TIME_REGEX_PATTERN = @"Suggested backoff time (\d*) ms";
        /// <summary>
        /// Built once and shared; culture-invariant so matching does not depend on the current
        /// thread culture.
        /// </summary>
        public static readonly Regex BackoffTimeRegex = new Regex(BACKOFF_TIME_REGEX_PATTERN, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Parses backoff time from the error message and converts it to milliseconds
        /// </summary>
        /// <remarks>Error message must include "Suggested backoff time {numer} ms" pattern</remarks>
        /// <param name="backoffTimeString">Error message presumably including backoff time</param>
        /// <exception cref="BackoffTimeParsingException">If it cannot be parsed into a valid backoff time.</exception>
        /// <returns>Suggested backoff time in milliseconds</returns>
        public static long ParseBackoffTimeToMilliseconds(string backoffTimeString)
        {
            // Same rules as the Try variant, but the failing input is carried in the exception
            // message.
            if (!TryParseBackoffTimeToMilliseconds(backoffTimeString, out long backoffTime))
            {
                throw new BackoffTimeParsingException(backoffTimeString);
            }

            return backoffTime;
        }

        /// <summary>
        /// Tries to parse backoff time from the error message and converts it to milliseconds
        /// </summary>
        /// <remarks>Error message must include "Suggested backoff time {numer} ms" pattern</remarks>
        /// <param name="backoffTimeString">Error message presumably including backoff time</param>
        /// <param name="backoffTime">Extracted backoff time in in milliseconds, or 0 if null/empty/whitespace or no match, or exception.</param>
        /// <returns>True if successful</returns>
        public static bool TryParseBackoffTimeToMilliseconds(string backoffTimeString, out long backoffTime)
        {
            // Set before any check so that every false return leaves the out value at 0.
            backoffTime = 0;
            if (string.IsNullOrWhiteSpace(backoffTimeString))
            {
                return false;
            }

            Match resultMatch = BackoffTimeRegex.Match(backoffTimeString);
            if (!resultMatch.Success)
            {
                return false;
            }

            // With one capture group in the pattern a successful match always has two groups; this
            // keeps the index below in range.
            if (resultMatch.Groups.Count <= 1)
            {
                return false;
            }

            // Only the first match is read. "\d*" can capture nothing, in which case TryParse
            // fails and returns false. A number beyond the long range also fails. Example:
            // "Suggested backoff time 1500 ms" yields 1500.
            return long.TryParse(resultMatch.Groups[1].Value, System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out backoffTime);
        }
    }
}
