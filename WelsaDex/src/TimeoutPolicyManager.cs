using System;
using System.Threading;
using System.Threading.Tasks;
using Polly;

namespace WelsaDex
{
    /// <summary>
    /// Wraps Polly's pessimistic timeout. The caller is released when the limit expires, even if
    /// the delegate ignores cancellation, while the delegate may keep running in the background.
    /// </summary>
    public static class TimeoutPolicyManager
    {
        /// <summary>
        /// Adds a timeout to a given task
        /// </summary>
        /// <param name="action"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static async Task<T> ExecuteAsync<T>(Func<Task<T>> action, TimeSpan timeout)
        {
            try
            {
                return await Polly.Policy
                    .TimeoutAsync(timeout, Polly.Timeout.TimeoutStrategy.Pessimistic)
                    .ExecuteAsync(action);
            }
            catch (Polly.Timeout.TimeoutRejectedException e)
            {
                // Polly's timeout exception is rewrapped as the local type with the limit in the
                // message. Polly's exception stays as the inner exception.
                throw new TimeoutRejectedException(timeout, e);
            }
        }

        /// <summary>
        /// Adds a timeout to a given task
        /// </summary>
        /// <param name="action"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static T Execute<T>(Func<T> action, TimeSpan timeout)
        {
            try
            {
                return Polly.Policy
                    .Timeout(timeout, Polly.Timeout.TimeoutStrategy.Pessimistic)
                    .Execute(action);
            }
            catch (Polly.Timeout.TimeoutRejectedException e)
            {
                throw new TimeoutRejectedException(timeout, e);
            }
        }

        /// <summary>
        /// Adds a timeout to a given function
        /// </summary>
        /// <param name="action"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static async Task ExecuteAsync(Func<Task> action, TimeSpan timeout)
        {
            try
            {
                await Polly.Policy
                    .TimeoutAsync(timeout, Polly.Timeout.TimeoutStrategy.Pessimistic)
                    .ExecuteAsync(action);
            }
            catch (Polly.Timeout.TimeoutRejectedException e)
            {
                throw new TimeoutRejectedException(timeout, e);
            }
        }

        /// <summary>
        /// Adds a timeout to a given function
        /// </summary>
        /// <param name="action"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static async Task ExecuteAsync(Func<CancellationToken, Task> action, CancellationToken cancellationToken, TimeSpan timeout)
        {
            try
            {
                // The caller's token is also observed. Cancelling it does not produce a
                // TimeoutRejectedException.
                await Polly.Policy
                    .TimeoutAsync(timeout, Polly.Timeout.TimeoutStrategy.Pessimistic)
                    .ExecuteAsync(action, cancellationToken);
            }
            catch (Polly.Timeout.TimeoutRejectedException e)
            {
                throw new TimeoutRejectedException(timeout, e);
            }
        }
    }
}
