namespace WelsaDex.ResilientExecution
{
    using System;

    /// <summary>
    /// Class to provide the different jitter wait times strategies.
    /// </summary>
    public class JitterStrategies
    {
        /// <summary>
        /// Random instance.
        /// </summary>
        private static readonly ConcurrentRandom concurrentRandom = new ConcurrentRandom();

        /// <summary>
        /// Returns the next retry wait interval, using exponential backoff, with a full jitter calculation.
        /// </summary>
        /// <param name="retryAttempt">Describes the retry attempt.</param>
        /// <param name="initialRetryIntervalInMs">The initial wait time between retries.</param>
        /// <param name="maxRetryIntervalInMs">The maximum backoff time between requests.</param>
        /// <returns>The next retry interval before attempting it, using exponential backoff with full jitter.</returns>
        public virtual TimeSpan GetExponentialWithFullJitterWaitInterval(int retryAttempt, int initialRetryIntervalInMs, int maxRetryIntervalInMs)
        {
            Errors.Assert(0 < retryAttempt, "{0} should be at least 1.", nameof(retryAttempt));
            Errors.Assert(0 < initialRetryIntervalInMs, "{0} must be positive.", nameof(initialRetryIntervalInMs));
            Errors.Assert(initialRetryIntervalInMs <= maxRetryIntervalInMs, "{0} ({1} ms) must not be greater than {2} ({3} ms).", nameof(initialRetryIntervalInMs), initialRetryIntervalInMs, nameof(maxRetryIntervalInMs), maxRetryIntervalInMs);

            // The shift is done on a long and capped at 31 so it cannot overflow an int; with 1000
            // ms initial, attempt 1 gives 2000, attempt 3 gives 8000, and attempt 6 or higher is
            // capped at a 60000 ms maximum.
            int backoff = (int)Math.Min((long)initialRetryIntervalInMs << Math.Min(retryAttempt, 31), maxRetryIntervalInMs);

            // Full jitter draws the whole wait from the random source up to backoff, so a wait can
            // be close to zero.
            return TimeSpan.FromMilliseconds(concurrentRandom.Next(backoff));
        }

        /// <summary>
        /// Returns the next retry wait interval, using exponential backoff, with a decorrelated jitter calculation.
        /// </summary>
        /// <param name="lastRetryInterval">The last time the batch was retried</param>
        /// <param name="minRetryInterval">The initial time to wait before retrying.</param>
        /// <param name="maxRetryInterval">The maximum backoff time between requests.</param>
        /// <returns>The next retry interval before attempting it, using exponential backoff with decorrelated jitter.</returns>
        /// <remarks>
        /// Sleep = min(cap, random_between(base, sleep * 3))
        /// See https://www.awsarchitectureblog.com/2015/03/backoff.html
        /// </remarks>
        public virtual TimeSpan GetDecorrelatedJitterWaitInterval(TimeSpan? lastRetryInterval, TimeSpan minRetryInterval, TimeSpan maxRetryInterval)
        {
            Errors.Assert(0 < minRetryInterval.TotalMilliseconds, "{0} must be positive.", nameof(minRetryInterval));
            Errors.Assert(minRetryInterval <= maxRetryInterval, "{0} ({1} ms) must not be greater than {2} ({3} ms).", nameof(minRetryInterval), minRetryInterval, nameof(maxRetryInterval), maxRetryInterval);

            // On the first retry there is no previous interval, so the minimum is used as the
            // base, giving an upper bound of three times the minimum.
            double lastInterval = lastRetryInterval?.TotalMilliseconds ?? minRetryInterval.TotalMilliseconds;
            // Tripling the last wait grows the range; for example, a 1000 ms minimum with a 4000
            // ms last wait gives a bound of 12000 ms unless the maximum is lower.
            double upperBound = Math.Min(maxRetryInterval.TotalMilliseconds, lastInterval * 3);

            // If a previous interval below a third of the minimum is passed, the upper bound falls
            // below the minimum.
            return TimeSpan.FromMilliseconds(concurrentRandom.Uniform(minRetryInterval.TotalMilliseconds, upperBound));
        }
    }
}
