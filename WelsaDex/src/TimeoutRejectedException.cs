using System;

namespace WelsaDex
{
    /// <summary>
    /// Indicates that execution was abandoned after a timeout.
    /// </summary>
    public class TimeoutRejectedException : Exception
    {
        /// <summary>
        /// The message reports minutes rounded to two places. For example, 90 s reads as 1.5
        /// minutes.
        /// </summary>
        public TimeoutRejectedException(TimeSpan timeout, Exception innerException)
            : base(string.Format("Execution did not complete within the set timeout of {0} minutes.", Math.Round(timeout.TotalMinutes, 2)), innerException)
        {
        }
    }
}
