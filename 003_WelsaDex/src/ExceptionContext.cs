using System.Runtime.ExceptionServices;

namespace WelsaDex
{
    /// <summary>
    /// A failure seen by the retry loop: the current exception, the first one of the run, and the retries done so far.
    /// </summary>
    public class ExceptionContext
    {
        public ExceptionContext(ExceptionDispatchInfo exceptionDispatchInfo, ExceptionDispatchInfo firstExceptionDispatchInfo, int numberOfCompletedRetries)
        {
            ExceptionDispatchInfo = exceptionDispatchInfo;
            FirstExceptionDispatchInfo = firstExceptionDispatchInfo;
            NumberOfCompletedRetries = numberOfCompletedRetries;
        }

        public ExceptionDispatchInfo ExceptionDispatchInfo { get; }

        public ExceptionDispatchInfo FirstExceptionDispatchInfo { get; }

        public int NumberOfCompletedRetries { get; }
    }
}
