/*
 * Factory methods that each return a RetryStrategy delegate. The delegate receives the number of
 * completed retries and the current exception, sets the wait before the next attempt, and answers
 * Retry or Abort. Every branch logs the exception message through LogError first. Apart from the
 * shared Random instance used for jitter, the delegates keep no state between calls and depend
 * only on the arguments and the values captured when they were built. On Abort each strategy sets
 * a zero wait, so the retry loop does not sleep before aborting.
 */
using WelsaDex.Diagnostics;
using System;
using System.Net;
using System.Runtime.ExceptionServices;

namespace WelsaDex
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "We need to have the static variables defined before the static properties.")]
    public class RetryStrategies
    {
        #region configuration

        /// <summary>
        /// All intervals here are milliseconds, since the strategies pass them to
        /// TimeSpan.FromMilliseconds: 30000 is 30 s between linear retries.
        /// </summary>
        public const int LINEAR_RETRY_INTERVAL = 30000;
        /// <summary>
        /// Base step for the incremental strategies, which multiply it by the attempt number: 60 s,
        /// 120 s, 180 s and so on.
        /// </summary>
        public const int INCREMENTAL_RETRY_INTERVAL = 60000;
        /// <summary>
        /// Lower bound of every exponential wait; the random growth is added on top of it.
        /// </summary>
        public const int INITIAL_EXPONENTIAL_RETRY_INTERVAL = 30000;
        /// <summary>
        /// Used by DefaultRetryStrategy: three retries means up to four calls of the function in
        /// total.
        /// </summary>
        public const int DEFAULT_NUMBER_OF_RETRIES = 3;
        /// <summary>
        /// Caps the random growth added in the exponential strategy at 18,000,000 ms, which is 5
        /// hours.
        /// </summary>
        public const int MAX_EXPONENTIAL_RETRY_INTERVAL = 18000000;
        /// <summary>
        /// Default fixed wait of 10 s for PowerShellRetryStrategy.
        /// </summary>
        public const int CMDLET_SHORT_RETRY_INTERVAL = 10000;
        /// <summary>
        /// The jitter is drawn from 15000 up to but not including 60000, since Random.Next excludes
        /// its upper bound.
        /// </summary>
        public const int LOWER_BOUND_JITTER = 15000;
        public const int UPPER_BOUND_JITTER = 60000;

        #endregion

        #region Members

        /// <summary>
        /// Shared by every strategy instance. System.Random is not thread-safe, so every use
        /// locks on this one instance.
        /// </summary>
        private static readonly System.Random Random = new System.Random();
        /// <summary>
        /// Header read by RetryAfterCheckStrategy; its value is parsed only as a whole number of
        /// seconds.
        /// </summary>
        private static readonly string RETRY_AFTER_HEADER_KEY = "Retry-After";
        #endregion

        /// <summary>
        /// Gets a retry strategy that does not retry
        /// </summary>
        public static RetryStrategy NoRetryStrategy
        {
            // Builds a new delegate on every read; it logs and aborts on the first failure with no
            // wait, so the function runs only once.
            get
            {
                return new RetryStrategy(
                    (int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, NoRetryStrategy", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true));
                        waitUntilNextRetry = TimeSpan.Zero;
                        return ErrorAction.Abort;
                    }
                );
            }
        }

        /// <summary>
        /// Gets a retry strategy that retries at fixed retryInterval and a maximum number of retries
        /// </summary>
        /// <param name="maxNumberOfRetries"></param>
        /// <param name="retryInterval"></param>
        /// <returns></returns>
        public static RetryStrategy LinearRetryStrategy(int maxNumberOfRetries, int retryInterval = LINEAR_RETRY_INTERVAL)
        {
            // With maxNumberOfRetries 3, counts 0, 1 and 2 each return Retry after a fixed
            // interval, and count 3 aborts. A value of 0 or less aborts at once.
            return new RetryStrategy(
                (int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                {
                    if (numberOfCompletedRetries < maxNumberOfRetries)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, LinearRetryStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), numberOfCompletedRetries, maxNumberOfRetries);
                        waitUntilNextRetry = TimeSpan.FromMilliseconds(retryInterval);
                        return ErrorAction.Retry;
                    }

                    exceptionDispatchInfo.SourceException.LogError("{exMessage}, LinearRetryStrategy: Retry failed.", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true));
                    waitUntilNextRetry = TimeSpan.Zero;
                    return ErrorAction.Abort;
                }
            );
        }

        /// <summary>
        /// Gets a retry strategy that retries at incremental retryInterval and a maximum number of retries
        /// </summary>
        /// <param name="maxNumberOfRetries"></param>
        /// <param name="retryInterval"></param>
        /// <returns></returns>
        public static RetryStrategy IncrementalRetryStrategy(int maxNumberOfRetries, int retryInterval = INCREMENTAL_RETRY_INTERVAL)
        {
            // The wait grows linearly with the attempt number: with the default 60000 and counts
            // 0, 1 and 2, the waits are 60 s, 120 s and 180 s.
            return new RetryStrategy(
                (int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                {
                    if (numberOfCompletedRetries < maxNumberOfRetries)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, IncrementalRetryStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), numberOfCompletedRetries, maxNumberOfRetries);
                        waitUntilNextRetry = TimeSpan.FromMilliseconds(retryInterval * (numberOfCompletedRetries + 1));
                        return ErrorAction.Retry;
                    }

                    exceptionDispatchInfo.SourceException.LogError("{exMessage}, IncrementalRetryStrategy: Retry failed.", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true));
                    waitUntilNextRetry = TimeSpan.Zero;
                    return ErrorAction.Abort;
                }
            );
        }

        /// <summary>
        /// Gets a specific retry strategy for PowerShell use case
        /// </summary>
        /// <param name="maxNumberOfRetries"></param>
        /// <param name="retryInterval"></param>
        /// <returns></returns>
        public static RetryStrategy PowerShellRetryStrategy(int maxNumberOfRetries, int retryInterval = CMDLET_SHORT_RETRY_INTERVAL, bool withJitter = false)
        {
            // While retries remain, the branches are tried in order: a backoff time parsed from
            // the exception message, then the fixed interval, then the interval plus random
            // jitter.
            return new RetryStrategy(
                (int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                {
                    long backoffTime;
                    // The && short-circuits, so the message is parsed only while retries remain,
                    // and a parsed time of zero or less falls through to the interval branches.
                    if (numberOfCompletedRetries < maxNumberOfRetries && BackoffTimeParser.TryParseBackoffTimeToMilliseconds(exceptionDispatchInfo.SourceException.Message, out backoffTime) && 0 < backoffTime)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, {nameOfStrategy} : Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), nameof(PowerShellRetryStrategy), numberOfCompletedRetries, maxNumberOfRetries);
                        waitUntilNextRetry = TimeSpan.FromMilliseconds(backoffTime);
                        return ErrorAction.Retry;
                    }
                    else if (numberOfCompletedRetries < maxNumberOfRetries && !withJitter)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, {nameOfStrategy} : Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), nameof(PowerShellRetryStrategy), numberOfCompletedRetries, maxNumberOfRetries);
                        // Without jitter every retry waits the same fixed interval, 10 s by
                        // default.
                        waitUntilNextRetry = TimeSpan.FromMilliseconds(retryInterval);
                        return ErrorAction.Retry;
                    }
                    else if (numberOfCompletedRetries < maxNumberOfRetries && withJitter)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, {nameOfStrategy} : Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), nameof(PowerShellRetryStrategy), numberOfCompletedRetries, maxNumberOfRetries);
                        int randomNumber;
                        // The lock serialises access to the shared Random. With the default
                        // interval the wait is 10000 + 15000..59999 ms, that is 25 s up to just
                        // under 70 s.
                        lock (Random) { randomNumber = Random.Next(LOWER_BOUND_JITTER, UPPER_BOUND_JITTER); }
                        waitUntilNextRetry = TimeSpan.FromMilliseconds(retryInterval + randomNumber);
                        return ErrorAction.Retry;
                    }

                    exceptionDispatchInfo.SourceException.LogError("{exMessage}, {nameOfStrategy} : Retry failed.", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), nameof(PowerShellRetryStrategy));
                    waitUntilNextRetry = TimeSpan.Zero;
                    return ErrorAction.Abort;
                }
            );
        }

        /// <summary>
        /// Gets a specific retry strategy for Office365 use case
        /// </summary>
        /// <param name="maxNumberOfRetries"></param>
        /// <param name="initialRetryInterval"></param>
        /// <param name="maxRetryInterval"></param>
        /// <returns></returns>
        public static RetryStrategy ExponentialRetryStrategy(int maxNumberOfRetries, int initialRetryInterval = INITIAL_EXPONENTIAL_RETRY_INTERVAL, int maxRetryInterval = MAX_EXPONENTIAL_RETRY_INTERVAL)
        {
            // The wait is random, from initialRetryInterval up to that value plus 2^n seconds,
            // where n is the number of completed retries. The added part is capped at
            // maxRetryInterval.
            return new RetryStrategy(
                (int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                {
                    if (numberOfCompletedRetries < maxNumberOfRetries)
                    {
                        // 2 raised to the completed retries, in milliseconds: n = 3 gives 8000.
                        // From n = 15 on (32,768,000) the default cap of 18,000,000 is lower and
                        // wins.
                        var curExponentialRetryInterval = Convert.ToInt32(Math.Pow(2, numberOfCompletedRetries)) * 1000;
                        int randomNumber;
                        // With the defaults and n = 3 the range is 30000 to 37999 ms. Random.Next
                        // excludes the upper bound.
                        lock (Random) { randomNumber = Random.Next(initialRetryInterval, initialRetryInterval + Math.Min(curExponentialRetryInterval, maxRetryInterval)); }

                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, ExponentialRetryStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), numberOfCompletedRetries, maxNumberOfRetries);
                        waitUntilNextRetry = TimeSpan.FromMilliseconds(randomNumber);
                        return ErrorAction.Retry;
                    }

                    exceptionDispatchInfo.SourceException.LogError("{exMessage}, ExponentialRetryStrategy: Retry failed.", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true));
                    waitUntilNextRetry = TimeSpan.Zero;
                    return ErrorAction.Abort;
                }
            );
        }

        /// <summary>
        /// Retries without any wait except before the final allowed retry, which waits
        /// retryInterval.
        /// </summary>
        public static RetryStrategy DatabaseConnectionRetryStrategy(int maxNumberOfRetries, int retryInterval = INCREMENTAL_RETRY_INTERVAL)
        {
            return new RetryStrategy(
                (int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                {
                    if (numberOfCompletedRetries < maxNumberOfRetries)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, DatabaseConnectionStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), numberOfCompletedRetries, maxNumberOfRetries);
                        // With maxNumberOfRetries 3, counts 0 and 1 retry at once, count 2 waits
                        // 60 s by default, and count 3 aborts.
                        waitUntilNextRetry = (numberOfCompletedRetries == maxNumberOfRetries - 1) ? TimeSpan.FromMilliseconds(retryInterval) : TimeSpan.FromMilliseconds(0);
                        return ErrorAction.Retry;
                    }

                    exceptionDispatchInfo.SourceException.LogError("{exMessage}, DatabaseConnectionStrategy: Retry failed.", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true));
                    waitUntilNextRetry = TimeSpan.Zero;
                    return ErrorAction.Abort;
                }
            );
        }

        /// <summary>
        /// Gets a retry strategy that retries after the retry-after set on the response header
        /// and a maximum number of retries
        /// </summary>
        /// <param name="maxNumberOfRetries"></param>
        /// <param name="retryInterval"></param>
        /// <returns></returns>
        public static RetryStrategy RetryAfterCheckStrategy(int maxNumberOfRetries, int retryInterval)
        {
            // Prefers the server's Retry-After value and otherwise falls back to an incremental
            // wait of retryInterval × (n + 1). This strategy has no default interval.
            return new RetryStrategy(
                (int numberOfRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry) =>
                {
                    if (numberOfRetries < maxNumberOfRetries)
                    {
                        exceptionDispatchInfo.SourceException.LogError("{exMessage}, RetryAfterCheckStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true), numberOfRetries, maxNumberOfRetries);

                        Exception currentException = exceptionDispatchInfo.SourceException;
                        // Walks the InnerException chain to the first WebException, so a wrapped
                        // web failure is still found. If there is none, the loop ends with null.
                        while (currentException != null && !(currentException is WebException))
                        {
                            currentException = currentException.InnerException;
                        }

                        WebException webException = currentException as WebException;
                        int sleepTime = 0;
                        if (webException != null)
                        {
                            // If the response is not an HttpWebResponse, the header read yields
                            // null and the parse fails. A non-numeric header value also fails,
                            // leaving sleepTime at 0.
                            int.TryParse((webException.Response as HttpWebResponse)?.GetResponseHeader(RETRY_AFTER_HEADER_KEY), out sleepTime);
                        }

                        // A positive header value is taken as seconds: "120" waits 2 minutes.
                        // Otherwise, with retryInterval 5000 and count 1, the wait is 10000 ms.
                        waitUntilNextRetry = sleepTime > 0 ? TimeSpan.FromSeconds(sleepTime) : TimeSpan.FromMilliseconds(retryInterval * (numberOfRetries + 1));
                        return ErrorAction.Retry;
                    }

                    exceptionDispatchInfo.SourceException.LogError("{exMessage}, RetryAfterCheckStrategy: Retry failed.", exceptionDispatchInfo.SourceException.GetDefaultMessageRecursive(true));
                    waitUntilNextRetry = TimeSpan.Zero;
                    return ErrorAction.Abort;
                }
            );
        }

        /// <summary>
        /// Gets default retry strategy
        /// </summary>
        public static RetryStrategy DefaultRetryStrategy
        {
            get
            {
                // Builds a new linear strategy on each read: three retries with 30 s between them.
                return LinearRetryStrategy(DEFAULT_NUMBER_OF_RETRIES, LINEAR_RETRY_INTERVAL);
            }
        }
    }
}
