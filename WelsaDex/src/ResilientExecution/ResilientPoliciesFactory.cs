/*
 * Builds Polly retry, circuit breaker and timeout policies and returns each as a ResilientPolicy
 * holding a synchronous and an asynchronous copy made from the same settings. Each builder checks
 * its arguments, turns a null callback into a no-op, chooses which exceptions to handle from an
 * optional type list or predicate, and sets an optional policy key on both copies. The linear and
 * exponential helpers add logging and wait rules on top of CreateRetryWithWaitPolicy, and the
 * standard HTTP helper wraps retry around a breaker and caches the result per service name in
 * ResilientPoliciesRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Polly;
using Polly.CircuitBreaker;
using Polly.Timeout;
using WelsaDex.Diagnostics;

namespace WelsaDex.ResilientExecution
{
    /// <summary>
    /// Implements the pool of policies that are standard across applications used at WelsaDex. Specifications in
    /// <see cref="ResilientPolicyDefinition"/> define standard policy for <see cref="ResilientPolicyDefinition.ExternalQueries"/>,
    /// <see cref="ResilientPolicyDefinition.InternalQueries"/>, <see cref="ResilientPolicyDefinition.ExternalCommands"/>, <see cref="ResilientPolicyDefinition.InternalCommands"/>, <see cref="ResilientPolicyDefinition.TimeBoundedQueries"/> and
    /// <see cref="ResilientPolicyDefinition.TimeBoundedCommands"/> property definitions.
    /// </summary>
    public class ResilientPoliciesFactory
    {
        #region Constants
        /// <summary>
        /// With the interval below, CreateDefaultRetryPolicy allows 4 attempts in all, the first
        /// call plus 3 retries, each retry after a 30,000 ms wait, so up to 90 seconds of waiting.
        /// </summary>
        private const int DEFAULT_NUMBER_OF_RETRIES = 3;
        private const int DEFAULT_RETRY_INTERVAL_IN_MS = 30 * 1000;
        /// <summary>
        /// Name under which the standard HTTP policy is cached inside each service's repository.
        /// </summary>
        private const string HTTP_RESILIENT_POLICY_NAME = "HttpResilientPolicy";
        #endregion // Constants

        #region Fields
        /// <summary>
        /// Supplies the exponential wait; only the lambda built in CreateExponentialRetryPolicy
        /// reads it.
        /// </summary>
        private readonly JitterStrategies jitterStrategies;
        #endregion // Fields

        #region Constructor
        public ResilientPoliciesFactory(JitterStrategies jitterStrategies = null)
        {
            // A caller can inject its own strategies; null falls back to a new default instance.
            this.jitterStrategies = jitterStrategies ?? new JitterStrategies();
        }
        #endregion // Constructor

        #region Methods

        public ResilientPolicy CreateDefaultRetryPolicy(string serviceName = null)
        {
            return CreateLinearRetryPolicy(DEFAULT_NUMBER_OF_RETRIES, DEFAULT_RETRY_INTERVAL_IN_MS, serviceName);
        }

        #region Standard
        
        #region HTTP
        /// <summary>
        /// Standard policy for HTTP intensive applications e.g. list of operations below
        /// 
        /// 1. Wait and retry 5 times, using exponential full jitter to wait between retries.
        ///    Confirm to HTTP standard and include support for HTTP429 "Too Many Requests".
        ///    See https://aws.amazon.com/blogs/architecture/exponential-backoff-and-jitter/
        /// 
        /// 2. Circuit breaker, if too many error responses, application clients should stop
        ///    making requests for a period of time to prevent failure cascades.
        /// 
        /// 
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public ResilientPolicy CreateStandardHttpResilientPolicy(string serviceName)
        {
            Errors.AssertNotNullNorWhiteSpace(serviceName, nameof(serviceName));

            // A new repository object on each call, but it reads a static registry keyed by
            // serviceName, compared case-insensitively, so calls with the same name share one
            // stored policy.
            var policiesRepository = new ResilientPoliciesRepository(serviceName);
            // The builder runs only on the first call for a service name; later calls, even from
            // another factory with other JitterStrategies, get that first policy, so its breaker
            // state is shared by every caller of that service.
            return policiesRepository.AddOrGetExistingPolicy(HTTP_RESILIENT_POLICY_NAME, () =>
            {
                var exponentialBackoffAndJitter = CreateExponentialRetryPolicy(
                    maxNumberOfRetries: StandardHttpResilienceConstants.NUMBER_OF_RETRIES,
                    initialRetryIntervalInMs: StandardHttpResilienceConstants.INITIAL_RETRY_INTERVAL_IN_MS,
                    maxRetryIntervalInMs: StandardHttpResilienceConstants.MAX_RETRY_INTERVAL_IN_MS
                    );

                var circuitBreaker = CreateCircuitBreakerPolicy(
                    exceptionsAllowedBeforeBreaking: StandardHttpResilienceConstants.CIRCUIT_BREAKER_ERROR_THRESHOLD,
                    durationOfBreak: TimeSpan.FromMilliseconds(StandardHttpResilienceConstants.CIRCUIT_BREAKER_BREAK_DURATION_IN_MS),
                    onBreak: (ex, ts, ctx) => Log.Error("{serviceName}. {exMessage}, Circuit breaker is open. Break duration {breakDuration} ms.", serviceName, ex.GetDefaultMessageRecursive(), ts.TotalMilliseconds),
                    onReset: ctx => Log.Information("{serviceName}. Circuit breaker is reset.", serviceName)
                    );
                // Wrap puts the retry outermost and the breaker inside it, so each attempt passes
                // through the breaker; while the breaker is open its rejection is itself an
                // Exception, which the retry policy handles and retries after its next wait.
                return ResilientPolicy.Wrap(exponentialBackoffAndJitter, circuitBreaker);
            });
        }
        #endregion // HTTP
        #endregion // Standard

        #region Retry
        public ResilientPolicy CreateLinearRetryPolicy(int maxNumberOfRetries, long retryIntervalInMs, string serviceName = null, IEnumerable<Type> unhandledExceptions = null)
        {
            Errors.Assert(0 < maxNumberOfRetries, "{0} should be at least 1.", nameof(maxNumberOfRetries));
            Errors.Assert(0 < retryIntervalInMs, "{0} must be positive.", nameof(retryIntervalInMs));

            // Null or whitespace becomes empty so the log template still gets a value.
            serviceName = String.IsNullOrWhiteSpace(serviceName) ? string.Empty : serviceName;
            // The three-argument lambda selects the overload that takes a type list and turns
            // unhandledExceptions into a predicate; the wait ignores retryCount, so every wait is
            // equal: 3 retries at 1,000 ms wait 3 seconds in total.
            return CreateRetryWithWaitPolicy(maxNumberOfRetries, retryCount => TimeSpan.FromMilliseconds(retryIntervalInMs),
                (ex, ts, retryCount) => ex.LogError("{serviceName}. {exMessage}, LinearRetryStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", serviceName, ex.GetDefaultMessageRecursive(), retryCount, maxNumberOfRetries),
                unhandledExceptions);
        }

        public ResilientPolicy CreateExponentialRetryPolicy(int maxNumberOfRetries, int initialRetryIntervalInMs, int maxRetryIntervalInMs, string serviceName = null, Func<Exception, bool> exceptionHandler = null)
        {
            Errors.Assert(0 < maxNumberOfRetries, "{0} should be at least 1.", nameof(maxNumberOfRetries));
            Errors.Assert(0 < initialRetryIntervalInMs, "{0} must be positive.", nameof(initialRetryIntervalInMs));
            // Equal bounds are allowed; both bounds are handed unchanged to the jitter strategy.
            Errors.Assert(initialRetryIntervalInMs <= maxRetryIntervalInMs, "{0} ({1} ms) must be no greater than {2} ({3} ms).", nameof(initialRetryIntervalInMs), initialRetryIntervalInMs, nameof(maxRetryIntervalInMs), maxRetryIntervalInMs);

            serviceName = String.IsNullOrWhiteSpace(serviceName) ? string.Empty : serviceName;
            // The four-argument lambda selects the overload that takes a predicate, so
            // exceptionHandler goes straight to Policy.Handle; null means every exception is
            // retried.
            return CreateRetryWithWaitPolicy(maxNumberOfRetries,
                retryCount =>
                {
                    // Polly passes the retry number starting at 1; the wait is whatever
                    // JitterStrategies returns for that number and the two bounds.
                    return jitterStrategies.GetExponentialWithFullJitterWaitInterval(retryCount, initialRetryIntervalInMs, maxRetryIntervalInMs);
                },
                (ex, ts, retryCount, ctx) => ex.LogError("{serviceName}. {exMessage}, ExponentialRetryStrategy: Retry {numberOfRetries}/{maxNumberOfRetries}", serviceName, ex.GetDefaultMessageRecursive(), retryCount, maxNumberOfRetries),
                exceptionHandler);
        }

        /// <summary>
        /// Delegating onRetry to <see cref="RetrySyntax.Retry{T}(PolicyBuilder, int, Action{Exception, int, Context})"/>.
        /// </summary>
        public ResilientPolicy CreateRetryPolicy(int retryCount, Action<Exception, int> onRetry = null, IEnumerable<Type> unhandledExceptions = null, string policyKey = null)
        {
            // Adapts the two-argument callback to Polly's three-argument form and drops the
            // Context; with onRetry null the adapter is still non-null but does nothing.
            return CreateRetryPolicy(retryCount, (ex, count, ctx) => onRetry?.Invoke(ex, count), unhandledExceptions, policyKey);
        }

        /// <summary>
        /// Retry Policy for resilience purposes. The <paramref name="unhandledExceptions"/> is set to ignore certain
        /// exception class specifically - This is because certain exceptions does not consistently provide auto-recovery
        /// capability.
        /// </summary>
        /// <param name="retryCount"></param>
        /// <param name="onRetry"></param>
        /// <param name="unhandledExceptions"></param>
        /// <param name="policyKey"></param>
        /// <returns></returns>
        public ResilientPolicy CreateRetryPolicy(
            int retryCount, 
            Action<Exception, int, Context> onRetry = null, 
            IEnumerable<Type> unhandledExceptions = null,
            string policyKey = null)
        {
            Errors.Assert(0 < retryCount, "{0} should be at least 1.", nameof(retryCount));

            // Exclusion compares exact runtime types: listing ArgumentException stops retries for
            // it, but an ArgumentNullException, a subclass, is still retried. With no list, every
            // exception is retried.
            var policyBuilder = unhandledExceptions.HasData() ?
                Policy.Handle<Exception>(ex => !unhandledExceptions.Contains(ex.GetType()))
                : Policy.Handle<Exception>();

            // Polly's Retry builders reject a null onRetry, so a no-op stands in.
            if(onRetry.IsNull())
            {
                onRetry = (ex, i, ctx) => { };
            }

            // The sync and async copies are separate Polly objects from the same builder;
            // ResilientPolicy uses the first for Execute and the second for ExecuteAsync.
            var syncPolicy = policyBuilder.Retry(retryCount, onRetry);
            var asyncPolicy = policyBuilder.RetryAsync(retryCount, onRetry);

            // The same key is set on both copies so either one carries it in Polly's context and
            // in wraps.
            if (!string.IsNullOrWhiteSpace(policyKey))
            {
                syncPolicy.WithPolicyKey(policyKey);
                asyncPolicy.WithPolicyKey(policyKey);
            }

            return new ResilientPolicy(syncPolicy, asyncPolicy);
        }

        /// <summary>
        /// Delegating both <paramref name="onRetry"/> and <paramref name="unhandledExceptions"/> to <see cref="CreateRetryWithWaitPolicy(int, Func{int, TimeSpan}, Action{Exception, TimeSpan, int, Context}, Func{Exception, bool}, string)"/>.
        /// </summary>
        public ResilientPolicy CreateRetryWithWaitPolicy(int retryCount, Func<int, TimeSpan> waitDurationProvider, Action<Exception, TimeSpan, int> onRetry = null, IEnumerable<Type> unhandledExceptions = null, string policyKey = null)
        {
            // A null predicate makes the other overload handle every exception.
            Func<Exception, bool> exceptionPredicate = unhandledExceptions.HasData() ?
                ex => !unhandledExceptions.Contains(ex.GetType())
                : default(Func<Exception, bool>);

            return CreateRetryWithWaitPolicy(retryCount, waitDurationProvider, (ex, ts, count, ctx) => onRetry?.Invoke(ex, ts, count), exceptionPredicate, policyKey);
        }

        public ResilientPolicy CreateRetryWithWaitPolicy(int retryCount, Func<int, TimeSpan> waitDurationProvider, Action<Exception, TimeSpan, int, Context> onRetry = null, Func<Exception, bool> exceptionHandler = default(Func<Exception, bool>), string policyKey = null)
        {
            Errors.Assert(0 < retryCount, "{0} should be at least 1.", nameof(retryCount));
            Errors.AssertNotNull(waitDurationProvider, nameof(waitDurationProvider));

            var policyBuilder = exceptionHandler.IsNull() ? 
                Policy.Handle<Exception>()
                : Policy.Handle<Exception>(exceptionHandler);

            if(onRetry.IsNull())
            {
                onRetry = (ex, ts, i, ctx) => { };
            }

            // Polly calls waitDurationProvider with the retry number, starting at 1, and calls
            // onRetry with the exception, that wait and the number before sleeping; after
            // retryCount retries the last exception reaches the caller.
            var syncPolicy = policyBuilder.WaitAndRetry(retryCount, waitDurationProvider, onRetry);
            var asyncPolicy = policyBuilder.WaitAndRetryAsync(retryCount, waitDurationProvider, onRetry);

            if (!string.IsNullOrWhiteSpace(policyKey))
            {
                syncPolicy.WithPolicyKey(policyKey);
                asyncPolicy.WithPolicyKey(policyKey);
            }

            return new ResilientPolicy(syncPolicy, asyncPolicy);
        }
        #endregion // Retry

        #region Circuit Breaker
        /// <summary>
        /// Opens after exceptionsAllowedBeforeBreaking handled exceptions in a row: with 3 and a 30
        /// second break, three straight failures make further calls fail fast for 30 seconds, then
        /// one trial call either closes the circuit, calling onReset, or opens it again.
        /// </summary>
        public ResilientPolicy CreateCircuitBreakerPolicy(
            int exceptionsAllowedBeforeBreaking,
            TimeSpan durationOfBreak,
            Action<Exception, TimeSpan, Context> onBreak = null,
            Action<Context> onReset = null,
            Action onHalfOpen = null,
            IEnumerable<Type> unhandledExceptions = null,
            string policyKey = null)
        {
            Errors.Assert(0 < exceptionsAllowedBeforeBreaking, "{0} should be at least 1.", nameof(exceptionsAllowedBeforeBreaking));
            Errors.Assert(TimeSpan.Zero < durationOfBreak, "{0} should be positive duration.", nameof(durationOfBreak));

            var policyBuilder = unhandledExceptions.HasData() ?
                Policy.Handle<Exception>(ex => !unhandledExceptions.Contains(ex.GetType()))
                : Policy.Handle<Exception>();

            if (onBreak.IsNull())
            {
                onBreak = (ex, ts, ctx) => { };
            }

            if (onReset.IsNull())
            {
                onReset = ctx => { };
            }

            if (onHalfOpen.IsNull())
            {
                onHalfOpen = () => { };
            }

            // The sync and async breakers keep separate counts and states, so failures through
            // Execute never open the breaker used by ExecuteAsync, and the reverse.
            var syncPolicy = policyBuilder.CircuitBreaker(
                exceptionsAllowedBeforeBreaking, 
                durationOfBreak,
                onBreak,
                onReset,
                onHalfOpen);

            var asyncPolicy = policyBuilder.CircuitBreakerAsync(
                exceptionsAllowedBeforeBreaking, 
                durationOfBreak,
                onBreak,
                onReset,
                onHalfOpen);

            if (!string.IsNullOrWhiteSpace(policyKey))
            {
                syncPolicy.WithPolicyKey(policyKey);
                asyncPolicy.WithPolicyKey(policyKey);
            }

            return new ResilientPolicy(syncPolicy, asyncPolicy);
        }

        /// <summary>
        /// Opens when, within the sampling window, at least minimumThroughput calls went through
        /// and the share of handled failures reaches failureThreshold: with 0.5, 10 seconds and 20,
        /// twenty calls in 10 seconds with ten failures open it, while nineteen calls never do.
        /// </summary>
        public ResilientPolicy CreateAdvancedCircuitBreakerPolicy(
            double failureThreshold,
            TimeSpan samplingDuration,
            int minimumThroughput,
            TimeSpan durationOfBreak,
            Action<Exception, TimeSpan, Context> onBreak = null,
            Action<Context> onReset = null,
            Action onHalfOpen = null,
            IEnumerable<Type> unhandledExceptions = null,
            string policyKey = null)
        {
            Errors.Assert(0.0 <= failureThreshold && 1.0 >= failureThreshold, "{0} should be within range [0..1] inclusively.", nameof(failureThreshold));
            Errors.Assert(TimeSpan.Zero < samplingDuration, "{0} should be positive.", nameof(samplingDuration));
            Errors.Assert(0 < minimumThroughput, "{0} should be at least 1.", nameof(minimumThroughput));
            Errors.Assert(TimeSpan.Zero < durationOfBreak, "{0} should be positive duration.", nameof(durationOfBreak));

            var policyBuilder = unhandledExceptions.HasData() ?
                Policy.Handle<Exception>(ex => !unhandledExceptions.Contains(ex.GetType()))
                : Policy.Handle<Exception>();

            if (onBreak.IsNull())
            {
                onBreak = (ex, ts, ctx) => { };
            }

            if (onReset.IsNull())
            {
                onReset = ctx => { };
            }

            if (onHalfOpen.IsNull())
            {
                onHalfOpen = () => { };
            }

            // As with the simple breaker, the two copies track their failures separately.
            var syncPolicy = policyBuilder.AdvancedCircuitBreaker(failureThreshold, samplingDuration, minimumThroughput, durationOfBreak, onBreak, onReset, onHalfOpen);
            var asyncPolicy = policyBuilder.AdvancedCircuitBreakerAsync(failureThreshold, samplingDuration, minimumThroughput, durationOfBreak, onBreak, onReset, onHalfOpen);

            if (!string.IsNullOrWhiteSpace(policyKey))
            {
                syncPolicy.WithPolicyKey(policyKey);
                asyncPolicy.WithPolicyKey(policyKey);
            }

            return new ResilientPolicy(syncPolicy, asyncPolicy);
        }
        #endregion // Circuit Breaker

        #region Timeout Policies
        /// <summary>
        /// Creates a pessimistic timeout policy that will terminate running executions.
        /// 
        /// .net framework has building support for Timeout via ExecuteAndCaptureAsync(Action, CancellationToken) 
        /// that accepts cancellation token. However its behavior does not fit our requirement, in that it 
        /// still rethrow the cancellation exception rather than throw PolicyWrappedException.
        /// 
        /// Thus, it is better to govern the timeout via DoWhenAsync(Action, Task) api.
        /// 
        /// See https://github.com/App-vNext/Polly/wiki/Timeout#nuget for more details.
        /// </summary>
        /// <param name="timeout"></param>
        /// <param name="onTimeout"></param>
        /// <returns></returns>
        public ResilientPolicy CreateTimeoutPolicy(TimeSpan timeout, Action<Context, TimeSpan, Task> onTimeout = null, string policyKey = null)
        {
            Errors.Assert(TimeSpan.Zero < timeout, "{0} should be positive.", nameof(timeout));

            if (onTimeout.IsNull())
            {
                onTimeout = (ctx, ts, t) => { };
            }

            // Pessimistic strategy: once timeout passes the caller gets Polly's
            // TimeoutRejectedException without waiting for the delegate, and onTimeout receives
            // the abandoned execution as its Task argument.
            var syncPolicy = Policy.Timeout(timeout, TimeoutStrategy.Pessimistic, onTimeout);
            // Polly's async overload needs a Task-returning callback, so the synchronous onTimeout
            // runs inline and a completed task is returned.
            var asyncPolicy = Policy.TimeoutAsync(timeout, TimeoutStrategy.Pessimistic, (ctx, ts, t) =>
            {
                onTimeout(ctx, ts, t);
                return Task.CompletedTask;
            });

            if (!string.IsNullOrWhiteSpace(policyKey))
            {
                syncPolicy.WithPolicyKey(policyKey);
                asyncPolicy.WithPolicyKey(policyKey);
            }

            return new ResilientPolicy(syncPolicy, asyncPolicy);
        }
        #endregion // Timeout
        #endregion // Methods
    }
}
