using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelsaDex
{
    /// <summary>
    /// Holds a sync function, an async function or neither. Each constructor sets only one of them,
    /// so call the matching Execute or ExecuteAsync.
    /// </summary>
    public class RetryManager<TResult> : BaseRetryManager
    {
        public Func<ExecutionContext, TResult> Function { get; set; }

        public Func<ExecutionContext, Task<TResult>> AsyncFunction { get; set; }

        #region constructors

        /// <summary>
        /// Leaves Function null, so Function must be set before Execute() is called, or the null
        /// check in the base loop fails.
        /// </summary>
        public RetryManager()
            : this((Func<ExecutionContext, TResult>)null)
        {
        }

        /// <summary>
        /// Falls back to the default strategy of three linear retries at 30 s intervals.
        /// </summary>
        public RetryManager(Func<ExecutionContext, TResult> function)
            : this(function, RetryStrategies.DefaultRetryStrategy)
        {
        }

        public RetryManager(Func<ExecutionContext, Task<TResult>> asyncFunction)
            : this(asyncFunction, RetryStrategies.DefaultRetryStrategy)
        {
        }

        public RetryManager(Func<ExecutionContext, TResult> function, RetryStrategy retryStrategy)
        {
            // The strategy is required here, while a null function is allowed and is only checked
            // when the manager executes.
            Errors.AssertNotNull(retryStrategy);
            this.Function = function;
            this.RetryStrategy = retryStrategy;
        }

        public RetryManager(Func<ExecutionContext, Task<TResult>> asyncFunction, RetryStrategy retryStrategy)
        {
            Errors.AssertNotNull(retryStrategy);
            this.AsyncFunction = asyncFunction;
            this.RetryStrategy = retryStrategy;
        }

        #endregion

        /// <summary>
        /// Executes a function using the configured retry strategy
        /// </summary>
        /// <returns></returns>
        public TResult Execute()
        {
            // Reads the current property values, so a strategy or handler set after construction
            // is used.
            return this.Execute(this.Function, this.RetryStrategy, this.AbortHandler, this.ExceptionHandler);
        }

        /// <summary>
        /// Executes async function using the configured retry strategy
        /// </summary>
        /// <returns></returns>
        public async Task<TResult> ExecuteAsync()
        {
            // Uses AsyncFunction, which stays null for a manager built from a synchronous
            // function.
            return await this.ExecuteAsync(this.AsyncFunction, this.RetryStrategy, this.AbortHandler, this.ExceptionHandler);
        }

        /// <summary>
        /// Executes a function using the specified retry strategy, with an exception handler that reacts to the exception or switches to abort.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="retryStrategy"></param>
        /// <param name="exceptionHandler"></param>
        /// <param name="abortHandler"></param>
        /// <returns></returns>
        public new static TResult ExecuteWithRetries(
            Func<ExecutionContext, TResult> function,
            RetryStrategy retryStrategy = null,
            Func<ExceptionContext, bool> exceptionHandler = null,
            Action<ExceptionContext> abortHandler = null)
        {
            // Hides the base static only to infer TResult from the class, and the behaviour is the
            // same.
            return BaseRetryManager.ExecuteWithRetries(function, retryStrategy, exceptionHandler, abortHandler);
        }

        /// <summary>
        /// Executes a function using the specified retry strategy, with an exception handler that reacts to the exception or switches to abort.
        /// </summary>
        /// <param name="asyncFunction"></param>
        /// <param name="retryStrategy"></param>
        /// <param name="exceptionHandler"></param>
        /// <param name="abortHandler"></param>
        /// <returns></returns>
        public new static Task<TResult> ExecuteWithRetriesAsync(
            Func<ExecutionContext, Task<TResult>> asyncFunction,
            RetryStrategy retryStrategy = null,
            Func<ExceptionContext, bool> exceptionHandler = null,
            Action<ExceptionContext> abortHandler = null)
        {
            // Forwards unchanged to the base implementation.
            return BaseRetryManager.ExecuteWithRetriesAsync(asyncFunction, retryStrategy, exceptionHandler, abortHandler);
        }
    }
}
