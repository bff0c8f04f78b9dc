using System;
using System.Runtime.Serialization;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// Exception thrown when an assertion fails.
    /// </summary>
    [Serializable()]
    public class AssertionFailedException : ApplicationException
    {
        /// <summary>
        /// Create an AssertionFailedException.
        /// </summary>
        public AssertionFailedException() : base("Assertion failed.")
        {
            // Every construction is logged at Error level, including deserialization in the
            // protected constructor.
            this.LogError();
        }

        /// <summary>
        /// Create an AssertionFailedException with a message.
        /// </summary>
        public AssertionFailedException(string message) : base(message)
        {
            this.LogError();
        }

        /// <summary>
        /// Create an AssertionFailedException with a message and inner exception.
        /// </summary>
        public AssertionFailedException(string message, Exception innerException) : base(message, innerException)
        {
            this.LogError();
        }

        /// <summary>
        /// Create an AssertionFailedException.
        /// </summary>
        protected AssertionFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.LogError();
        }
    }
}
