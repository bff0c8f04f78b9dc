/*
 * Runs a caller's function in a loop and retries after failures as a pluggable RetryStrategy
 * delegate decides, with a synchronous and a Task-based copy of the same loop. Each failure is
 * captured with ExceptionDispatchInfo and offered first to ExceptionHandler, which can end the
 * loop at once. It then goes to the strategy, which returns Retry or Abort plus a wait that is
 * slept before the answer is acted on. On abort, AbortHandler receives both the first and the
 * current exception, and its default rethrows the first one with its original stack trace. The
 * static ExecuteWithRetries helpers build a RetryManager<TResult>, replace only the handlers that
 * were passed, and run the loop.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace WelsaDex
{
    /// <summary>
    /// Holds the strategy and the two handlers as mutable properties, so every Execute call reads
    /// whatever values are set at that moment.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "Unnecessary \"this.\". Using nameof to prevent errors when code is refactored.")]
    public class BaseRetryManager
    {
        /// <summary>
        /// Gets or sets the <see cref="RetryStrategy"/>
        /// </summary>
        public RetryStrategy RetryStrategy { get; set; }

        /// <summary>
        /// Gets or sets the Exception Handler
        /// </summary>
        public Func<ExceptionContext, bool> ExceptionHandler { get; set; } = (context) => { return true; };

        /// <summary>
        /// Gets or sets the Abort Handler
        /// </summary>
        public Action<ExceptionContext> AbortHandler { get; set; } = (context) =>
        {
            // The retry loop sets the first exception before it calls any abort handler, so this
            // check only matters if the handler is invoked from elsewhere with an incomplete
            // context.
            Errors.AssertNotNull(context.FirstExceptionDispatchInfo);
            context.FirstExceptionDispatchInfo.Throw(); // throw original exception with original stack trace information
        };

        /// <summary>
        /// Executes retries
        /// </summary>
        /// <remarks>
        /// This method can be used to execute an operation. In case of error, this method will retry execution
        /// according to the configured retry strategy
        /// </remarks>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="function"></param>
        /// <returns></returns>
        public TResult Execute<TResult>(Func<ExecutionContext, TResult> function)
        {
            // Uses the RetryStrategy property; if no strategy has been assigned, the null
            // assertion in the protected overload is reached.
            return this.Execute(function, this.RetryStrategy, AbortHandler, this.ExceptionHandler);
        }

        /// <summary>
        /// Task-based counterpart of Execute, passing the same three configured members to the
        /// async loop.
        /// </summary>
        public Task<TResult> ExecuteAsync<TResult>(Func<ExecutionContext, Task<TResult>> asyncFunction)
        {
            return this.ExecuteAsync<TResult>(asyncFunction, this.RetryStrategy, AbortHandler, this.ExceptionHandler);
        }

        /// <summary>
        /// Each pass builds an ExecutionContext from the count of completed retries, so the
        /// function can see which attempt it is on, and returns its result as soon as it succeeds.
        /// Only an exception moves the loop forward.
        /// </summary>
        protected TResult Execute<TResult>(
            Func<ExecutionContext, TResult> func,
            RetryStrategy retryStrategy,
            Action<ExceptionContext> abortHandler,
            Func<ExceptionContext, bool> exceptionHandler)
        {
            Errors.AssertNotNull(func, nameof(func));
            Errors.AssertNotNull(retryStrategy, nameof(retryStrategy));
            Errors.AssertNotNull(abortHandler, nameof(abortHandler));
            Errors.AssertNotNull(exceptionHandler, nameof(exceptionHandler));

            // Counts retries already started, not failures: it is 0 on the first call and is
            // passed both to the function and to the strategy.
            int numberOfCompletedRetries = 0;
            ExceptionDispatchInfo firstExceptionDispatchInfo = null;
            while (true)
            {
                // Reset on every pass so that the abort-requested branch, which never calls the
                // strategy, leaves the wait at zero and skips the sleep.
                TimeSpan waitUntilNextRetry = TimeSpan.Zero;
                try
                {
                    return func(new ExecutionContext(numberOfCompletedRetries));
                }
                catch (ThreadAbortException)
                {
                    // A thread abort is rethrown directly, without going through the handlers or
                    // the strategy.
                    throw;
                }
                catch (Exception ex)
                {
                    // Capturing the dispatch info keeps the original stack trace, so the default
                    // abort handler can rethrow it later unchanged.
                    var currentExceptionDispatchInfo = ExceptionDispatchInfo.Capture(ex);
                    // The first exception stays fixed unless it is an
                    // OverwritableRetryManagerException, in which case each new failure replaces
                    // it until a normal one arrives. For example, with failures A and B
                    // overwritable, then C normal, then D, the first exception becomes A, B, C, C.
                    if (firstExceptionDispatchInfo == null)
                    {
                        firstExceptionDispatchInfo = currentExceptionDispatchInfo;
                    }
                    else if (firstExceptionDispatchInfo.SourceException is OverwritableRetryManagerException)
                    {
                        firstExceptionDispatchInfo = currentExceptionDispatchInfo;
                    }

                    // A false result from the exception handler ends the loop without asking the
                    // strategy and without sleeping. The default handler always returns true.
                    if (!exceptionHandler(new ExceptionContext(currentExceptionDispatchInfo, firstExceptionDispatchInfo, numberOfCompletedRetries)))
                    {
                        abortHandler(new ExceptionContext(currentExceptionDispatchInfo, firstExceptionDispatchInfo, numberOfCompletedRetries));
                        // Reached only if the abort handler returns normally; the default handler
                        // throws, so this default value is returned only with a custom handler.
                        return default(TResult);
                    }

                    // An abort request already pending on the current thread forces Abort, and the
                    // strategy is not consulted.
                    ErrorAction errorAction = (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested ? ErrorAction.Abort : retryStrategy(numberOfCompletedRetries, currentExceptionDispatchInfo, out waitUntilNextRetry));
                    // The sleep happens before the switch, so a strategy that returns a wait
                    // together with Abort still delays the abort. The label shows the upcoming
                    // attempt: after the first failure, with 0 retries completed, it reads "retry
                    // #1".
                    if (TimeSpan.Zero < waitUntilNextRetry)
                    {
                        Utils.Sleep(waitUntilNextRetry, string.Format(CultureInfo.InvariantCulture, "RetryManager.Execute retry #{0}: ", numberOfCompletedRetries + 1));
                    }

                    switch (errorAction)
                    {
                        case ErrorAction.Abort:
                            abortHandler(new ExceptionContext(currentExceptionDispatchInfo, firstExceptionDispatchInfo, numberOfCompletedRetries));
                            return default(TResult);

                        case ErrorAction.Retry:
                            // Stops the counter at int.MaxValue instead of wrapping to a negative
                            // number; past that point the strategy keeps seeing the same count.
                            if (int.MaxValue > numberOfCompletedRetries)
                            {
                                numberOfCompletedRetries++;
                            }
                            // Leaves only the switch, so the while loop calls the function again
                            // with the updated count.
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the synchronous loop step for step; only the function call is awaited.
        /// </summary>
        protected async Task<TResult> ExecuteAsync<TResult>(
            Func<ExecutionContext, Task<TResult>> func,
            RetryStrategy retryStrategy,
            Action<ExceptionContext> abortHandler,
            Func<ExceptionContext, bool> exceptionHandler)
        {
            Errors.AssertNotNull(func, nameof(func));
            Errors.AssertNotNull(retryStrategy, nameof(retryStrategy));
            Errors.AssertNotNull(abortHandler, nameof(abortHandler));
            Errors.AssertNotNull(exceptionHandler, nameof(exceptionHandler));

            int numberOfCompletedRetries = 0;
            ExceptionDispatchInfo firstExceptionDispatchInfo = null;
            while (true)
            {
                TimeSpan waitUntilNextRetry = TimeSpan.Zero;
                try
                {
                    // Awaiting inside the try means a faulted or cancelled task surfaces in the
                    // catch below, just like a synchronous throw.
                    return await func(new ExecutionContext(numberOfCompletedRetries));
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // From here on the failure handling, the replacement of the first exception,
                    // the handler calls and the retry counting all match the synchronous loop.
                    var currentExceptionDispatchInfo = ExceptionDispatchInfo.Capture(ex);
                    if (firstExceptionDispatchInfo == null)
                    {
                        firstExceptionDispatchInfo = currentExceptionDispatchInfo;
                    }
                    else if (firstExceptionDispatchInfo.SourceException is OverwritableRetryManagerException)
                    {
                        firstExceptionDispatchInfo = currentExceptionDispatchInfo;
                    }

                    if (!exceptionHandler(new ExceptionContext(currentExceptionDispatchInfo, firstExceptionDispatchInfo, numberOfCompletedRetries)))
                    {
                        abortHandler(new ExceptionContext(currentExceptionDispatchInfo, firstExceptionDispatchInfo, numberOfCompletedRetries));
                        return default(TResult);
                    }

                    // The thread-state check and the sleep work as in the synchronous loop.
                    ErrorAction errorAction = (Thread.CurrentThread.ThreadState == ThreadState.AbortRequested ? ErrorAction.Abort : retryStrategy(numberOfCompletedRetries, currentExceptionDispatchInfo, out waitUntilNextRetry));
                    if (TimeSpan.Zero < waitUntilNextRetry)
                    {
                        Utils.Sleep(waitUntilNextRetry, string.Format(CultureInfo.InvariantCulture, "RetryManager.Execute retry #{0}: ", numberOfCompletedRetries + 1));
                    }

                    switch (errorAction)
                    {
                        case ErrorAction.Abort:
                            abortHandler(new ExceptionContext(currentExceptionDispatchInfo, firstExceptionDispatchInfo, numberOfCompletedRetries));
                            return default(TResult);

                        case ErrorAction.Retry:
                            // Same overflow cap as the synchronous loop.
                            if (int.MaxValue > numberOfCompletedRetries)
                            {
                                numberOfCompletedRetries++;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Executes a function using the specified retry strategy, with an exception handler that reacts to the exception or switches to abort.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="function"></param>
        /// <param name="retryStrategy"></param>
        /// <param name="exceptionHandler"></param>
        /// <param name="abortHandler"></param>
        /// <returns></returns>
        public static TResult ExecuteWithRetries<TResult>(
            Func<ExecutionContext, TResult> function,
            RetryStrategy retryStrategy = null,
            Func<ExceptionContext, bool> exceptionHandler = null,
            Action<ExceptionContext> abortHandler = null)
        {
            // Only the function is asserted here; the strategy and both handlers may be null and
            // then fall back to the defaults.
            Errors.AssertNotNull(function, nameof(function));

            // Without a strategy, the one-argument RetryManager constructor chains to
            // RetryStrategies.DefaultRetryStrategy, which is three retries with a 30 s wait each.
            var retryManager = retryStrategy != null ? new RetryManager<TResult>(function, retryStrategy) : new RetryManager<TResult>(function);

            // assign specific handlers
            if (exceptionHandler != null)
            {
                // Assigned only when supplied, so the default exception handler, which always
                // returns true, stays in place otherwise.
                retryManager.ExceptionHandler = exceptionHandler;
            }

            if (abortHandler != null)
            {
                // Left unset, the default handler rethrows the first captured exception once the
                // retries are used up.
                retryManager.AbortHandler = abortHandler;
            }

            // The function is passed again because this Execute overload runs its argument, not
            // the Function property the constructor stored.
            return retryManager.Execute(function);
        }

        /// <summary>
        /// Executes a function using the specified retry strategy, with an exception handler that reacts to the exception or switches to abort.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="asyncFunction"></param>
        /// <param name="retryStrategy"></param>
        /// <param name="exceptionHandler"></param>
        /// <param name="abortHandler"></param>
        /// <returns></returns>
        public static Task<TResult> ExecuteWithRetriesAsync<TResult>(
            Func<ExecutionContext, Task<TResult>> asyncFunction,
            RetryStrategy retryStrategy = null,
            Func<ExceptionContext, bool> exceptionHandler = null,
            Action<ExceptionContext> abortHandler = null)
        {
            // Async counterpart of ExecuteWithRetries with the same defaults.
            Errors.AssertNotNull(asyncFunction, nameof(asyncFunction));

            var retryManager = retryStrategy != null ? new RetryManager<TResult>(asyncFunction, retryStrategy) : new RetryManager<TResult>(asyncFunction);

            // assign specific handlers
            if (exceptionHandler != null)
            {
                retryManager.ExceptionHandler = exceptionHandler;
            }

            if (abortHandler != null)
            {
                retryManager.AbortHandler = abortHandler;
            }

            // Returns the task without awaiting it; failures from the retry loop surface when the
            // caller awaits.
            return retryManager.ExecuteAsync(asyncFunction);
        }
    }
}
