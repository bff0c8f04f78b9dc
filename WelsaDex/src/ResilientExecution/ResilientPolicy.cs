using Polly;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace WelsaDex.ResilientExecution
{
    /// <summary>
    /// Represent composite execution policy for <see cref="Polly"/> fault-handling and transient-recovery capabilities
    /// to proxy execution as part of a <see cref="ResilientPolicy"/> composite policy (also known as <see cref="PolicyWrap"/>).
    /// 
    /// See https://github.com/App-vNext/Polly for more details.
    /// </summary>
    public class ResilientPolicy
    {
        #region Constructor
        public ResilientPolicy(ISyncPolicy syncPolicy, IAsyncPolicy asyncPolicy)
        {
            Errors.AssertNotNull(syncPolicy, nameof(syncPolicy));
            Errors.AssertNotNull(asyncPolicy, nameof(asyncPolicy));

            SyncPolicy = syncPolicy;
            AsyncPolicy = asyncPolicy;
        }
        #endregion // Constructor

        #region Properties
        /// <summary>
        /// Synchronous policy.
        /// </summary>
        public ISyncPolicy SyncPolicy { get; }

        /// <summary>
        /// Asynchronous policy.
        /// </summary>
        public IAsyncPolicy AsyncPolicy { get; }
        #endregion // Properties

        #region Methods
        /// <summary>
        /// Wrap (in the order specified) a collection of specific <see cref="ResilientPolicy"/>.
        /// 
        /// See https://github.com/App-vNext/Polly/blob/master/doc/policy-wrap.md
        /// </summary>
        /// <param name="policies"></param>
        /// <returns></returns>
        public static ResilientPolicy Wrap(params ResilientPolicy[] policies)
        {
            Errors.AssertHasData(policies, $"There should be at least 1 {nameof(ResilientPolicy)} to wrap.");

            // Policies are wrapped in array order, so the first one is the outermost.
            var syncPolicy = Policy.Wrap(policies.Select(policy => policy.SyncPolicy).ToArray());
            // Async policies have to be wrapped with WrapAsync; sync and async are never mixed
            // inside one wrap.
            var asyncPolicy = Policy.WrapAsync(policies.Select(policy => policy.AsyncPolicy).ToArray());

            return new ResilientPolicy(syncPolicy, asyncPolicy);
        }

        public void Execute(Action action)
        {
            Errors.AssertNotNull(action, nameof(action));
            // Sync delegates always go through SyncPolicy and async ones through AsyncPolicy, each
            // with its own state.
            this.SyncPolicy.Execute(action);
        }

        public T Execute<T>(Func<T> action)
        {
            Errors.AssertNotNull(action, nameof(action));
            return this.SyncPolicy.Execute(action);
        }

        public Task ExecuteAsync(Func<Task> action)
        {
            Errors.AssertNotNull(action, nameof(action));
            return this.AsyncPolicy.ExecuteAsync(action);
        }

        public Task<T> ExecuteAsync<T>(Func<Task<T>> action)
        {
            Errors.AssertNotNull(action, nameof(action));
            return this.AsyncPolicy.ExecuteAsync(action);
        }
        #endregion // Methods
    }
}
