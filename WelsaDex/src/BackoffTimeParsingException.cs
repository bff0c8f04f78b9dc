/*
 * Raised when no backoff time can be parsed; its message quotes the input string.
 */
using System;

namespace WelsaDex
{
    public class BackoffTimeParsingException : Exception
    {
        public BackoffTimeParsingException(string backoffTimeString) : base(Utils.Format(@"Cannot parse backoff time string: ""{0}""", backoffTimeString))
        {
        }
    }
}
