using System.Runtime.ExceptionServices;

namespace WelsaDex
{
    /// <summary>
    /// A failure seen by the retry loop; the handlers read the first exception of the run.
    /// </summary>
    public class ExceptionContext
    {
        public ExceptionContext(ExceptionDispatchInfo exceptionDispatchInfo, ExceptionDispatchInfo firstExceptionDispatchInfo, int numberOfCompletedRetries)
        {
            FirstExceptionDispatchInfo = firstExceptionDispatchInfo;
        }

        public ExceptionDispatchInfo FirstExceptionDispatchInfo { get; }
    }
}
