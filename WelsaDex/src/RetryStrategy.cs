using System;
using System.Runtime.ExceptionServices;

namespace WelsaDex
{
    /// <summary>
    /// Decides after a failure whether to retry, and how long to wait first.
    /// </summary>
    public delegate ErrorAction RetryStrategy(int numberOfCompletedRetries, ExceptionDispatchInfo exceptionDispatchInfo, out TimeSpan waitUntilNextRetry);

    public enum ErrorAction
    {
        Retry,
        Abort
    }
}
