namespace WelsaDex
{
    /// <summary>
    /// What a retried function is told about the current run: 0 on the first call, 1 on the first retry, and so on.
    /// </summary>
    public class ExecutionContext
    {
        public ExecutionContext(int numberOfCompletedRetries)
        {
            NumberOfCompletedRetries = numberOfCompletedRetries;
        }

        public int NumberOfCompletedRetries { get; }
    }
}
