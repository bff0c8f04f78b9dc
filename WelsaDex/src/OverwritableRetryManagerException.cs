/*
 * Wraps an exception and keeps its dispatch info, letting later failures in the retry loop replace
 * it as the first exception.
 */
using System;
using System.Runtime.ExceptionServices;

namespace WelsaDex
{
    public class OverwritableRetryManagerException : Exception
    {
        public ExceptionDispatchInfo CapturedException { get; private set; }

        public OverwritableRetryManagerException(Exception exception)
        {
            Errors.AssertNotNull(exception);

            this.CapturedException = ExceptionDispatchInfo.Capture(exception);
        }
    }
}
