namespace WelsaDex.ResilientExecution
{
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http.Headers;

    /// <summary>
    /// Class for storing all the constants related to the different retry strategies
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StandardHttpResilienceConstants
    {
        /// <summary>
        /// The initial wait time between retries in milliseconds.
        /// </summary>
        public const int INITIAL_RETRY_INTERVAL_IN_MS = 1000;

        /// <summary>
        /// The maximum wait time in milliseconds between retries.
        /// </summary>
        public const int MAX_RETRY_INTERVAL_IN_MS = 60000;

        /// <summary>
        /// Default number of retries.
        /// </summary>
        public const int NUMBER_OF_RETRIES = 5;

        /// <summary>
        /// The number of exceptions while on Closed state that cause the circuit breaker to open.
        /// Handled exceptions in a row that transition the state to Open.
        /// </summary>
        public const int CIRCUIT_BREAKER_ERROR_THRESHOLD = 5;

        /// <summary>
        /// The wait time in milliseconds of the daemon circuit breaker policy.
        /// </summary>
        public const int CIRCUIT_BREAKER_BREAK_DURATION_IN_MS = 60000;

        /// <summary>
        /// The timeout time in milliseconds of the daemon timeout policy.
        /// </summary>
        public const int TIMEOUT_IN_MS = 60000;
    }
}
