/*
 * Extension methods that log an exception at a chosen level and return the same instance, attach
 * context values to its Data dictionary, read a stored correlation id, and render a one-line
 * message chain. GetDefaultMessageRecursive starts from the exception's own text. It then follows
 * one of three paths: the inner list of an AggregateException, an AggregateException found as the
 * direct inner exception, or a plain InnerException chain. Each step is joined with " ---> ". The
 * private helpers format single messages and flatten chains or lists for it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace WelsaDex.Diagnostics
{
    public static class ExceptionClassExtensions
    {
        /// <summary>
        /// Key under which the correlation id is stored in Exception.Data. GetCorrelationId reads
        /// it and expects a Guid there.
        /// </summary>
        internal const string CORRELATION_ID_KEY = "CorrelationId";
        /// <summary>
        /// Returned by GetDefaultMessageRecursive in place of a message when the exception is null.
        /// </summary>
        private const string NULL_EXCEPTION_MESSAGE = "INTERNAL ERROR: EXCEPTION OBJECT IS NULL";

        /// <summary>
        /// Each Log* method passes the exception, template and values to Log.Write at its own level
        /// and returns the same typed instance. This lets a call sit inside a throw, as in throw
        /// new InvalidOperationException().LogError().
        /// </summary>
        public static TException LogVerbose<TException>(this TException ex, string messageTemplate = "", params object[] propertyValues) where TException : Exception
        {
            Log.Write(EventLogLevel.Verbose, ex, messageTemplate, propertyValues);
            return ex;
        }

        public static TException LogDebug<TException>(this TException ex, string messageTemplate = "", params object[] propertyValues) where TException : Exception
        {
            Log.Write(EventLogLevel.Debug, ex, messageTemplate, propertyValues);
            return ex;
        }

        public static TException LogInformation<TException>(this TException ex, string messageTemplate = "", params object[] propertyValues) where TException : Exception
        {
            Log.Write(EventLogLevel.Information, ex, messageTemplate, propertyValues);
            return ex;
        }

        /// <summary>
        /// Logs an exception at the Warning Information Level
        /// </summary>
        /// <typeparam name="TException"></typeparam>
        /// <param name="ex"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public static TException LogWarning<TException>(this TException ex, string messageTemplate = "", params object[] propertyValues) where TException : Exception
        {
            Log.Write(EventLogLevel.Warning, ex, messageTemplate, propertyValues);
            return ex;
        }

        /// <summary>
        /// Logs an Exception at the Error information level
        /// </summary>
        /// <typeparam name="TException"></typeparam>
        /// <param name="ex"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public static TException LogError<TException>(this TException ex, string messageTemplate = "", params object[] propertyValues) where TException : Exception
        {
            Log.Write(EventLogLevel.Error, ex, messageTemplate, propertyValues);
            return ex;
        }

        /// <summary>
        /// Logs an exception at the Fatal information level
        /// </summary>
        /// <typeparam name="TException"></typeparam>
        /// <param name="ex"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public static TException LogFatal<TException>(this TException ex, string messageTemplate = "", params object[] propertyValues) where TException : Exception
        {
            Log.Write(EventLogLevel.Fatal, ex, messageTemplate, propertyValues);
            return ex;
        }

        /// <summary>
        /// Stores the value in Data under the given name, replacing any earlier value for that
        /// name, and returns the instance for chaining.
        /// </summary>
        public static TException AddContext<TException>(this TException ex, string propertyName, object propertyValue) where TException : Exception
        {
            ex.Data[propertyName] = propertyValue;
            return ex;
        }

        /// <summary>
        /// Example: an InvalidOperationException "outer" wrapping an ArgumentException "inner"
        /// gives "InvalidOperationException: outer ---&gt; ArgumentException: inner". With
        /// prefixWithExceptionType false, the type names are dropped except where a message is
        /// blank.
        /// </summary>
        public static string GetDefaultMessageRecursive<TException>(this TException exception, bool prefixWithExceptionType = true) where TException : Exception
        {
            if (null == exception) return NULL_EXCEPTION_MESSAGE;
            StringBuilder message = new StringBuilder(GetExceptionMessage(exception, prefixWithExceptionType));

            //  special treatment for AggregateExceptions
            var aggregateException = exception as AggregateException;
            // An AggregateException with inner exceptions lists them all in brackets. Its
            // InnerException is not followed separately, since it is the first of that list.
            if (null != aggregateException && Utils.HasData(aggregateException.InnerExceptions))
            {
                message.AppendFormat(" ---> {0}", FlattenExceptionListMessages(aggregateException.InnerExceptions, prefixWithExceptionType));
            }
            else if (null != exception.InnerException)
            {
                //  be tolerant of AggregateExceptions being inner exceptions:
                var innerAggregateException = exception.InnerException as AggregateException;
                // An AggregateException one level down gets its own message followed by its
                // bracketed list. Other inner exceptions get the plain chain walk instead.
                if (null != innerAggregateException && Utils.HasData(innerAggregateException.InnerExceptions))
                {
                    message.AppendFormat(" ---> {0} ---> {1}", GetExceptionMessage(innerAggregateException, prefixWithExceptionType),
                        FlattenExceptionListMessages(innerAggregateException.InnerExceptions, prefixWithExceptionType));
                }
                else message.AppendFormat(" ---> {0}", FlattenInnerExceptionMessages(exception.InnerException, prefixWithExceptionType));
            }

            return message.ToString();
        }

        /// <summary>
        /// Builds the text for one exception: "TypeName: message" when prefixing, otherwise just
        /// the message. A null, empty or whitespace message falls back to the bare type name, so
        /// the type is never printed twice.
        /// </summary>
        private static string GetExceptionMessage(Exception exception, bool prefixWithExceptionType)
        {
            Errors.AssertNotNull(exception);
            var exceptionMessage = exception.Message;

            string message;
            var messagePrefix = prefixWithExceptionType ? $"{exception.GetType().Name}: " : string.Empty;
            if (string.IsNullOrWhiteSpace(exceptionMessage))
            {
                // The exception didn't have a message, so use the type name.
                message = exception.GetType().Name;
            }
            else
            {
                message = $"{messagePrefix}{exceptionMessage}";
            }

            return message;
        }

        /// <summary>
        /// Recurses down InnerException, adding one " ---&gt; " per level, and stops at an
        /// exception with no inner one. The output has one segment per exception in the chain.
        /// </summary>
        private static string FlattenInnerExceptionMessages(Exception exception, bool prefixWithExceptionType)
        {
            Errors.AssertNotNull(exception);
            StringBuilder message = new StringBuilder(GetExceptionMessage(exception, prefixWithExceptionType));

            if (exception.InnerException != null)
            {
                message.AppendFormat(" ---> {0}", FlattenInnerExceptionMessages(exception.InnerException, prefixWithExceptionType));
            }

            return message.ToString();
        }

        /// <summary>
        /// For each non-null entry, writes its message and only its direct inner exception's
        /// message, one level deep. The entries are joined with ", " inside square brackets, e.g.
        /// "[InvalidOperationException: a, ArgumentException: b]". Null entries are skipped, so a
        /// list of only nulls yields "[]".
        /// </summary>
        private static string FlattenExceptionListMessages(ReadOnlyCollection<Exception> exceptionList, bool prefixWithExceptionType)
        {
            // Both callers check the list with Utils.HasData before passing it, so this holds on
            // every shown path.
            Errors.AssertHasData(exceptionList);

            //  ignore nulls
            var messages = new List<string>();
            foreach (var exception in exceptionList)
            {
                if (null != exception)
                {
                    StringBuilder message = new StringBuilder(GetExceptionMessage(exception, prefixWithExceptionType));
                    if (exception.InnerException != null) message.AppendFormat(" ---> {0}", GetExceptionMessage(exception.InnerException, prefixWithExceptionType));
                    messages.Add(message.ToString());
                }
            }

            return $"[{string.Join(", ", messages.ToArray())}]";
        }

        /// <summary>
        /// Returns Guid.Empty when nothing is stored under the key. A stored value of another type
        /// makes the unboxing cast throw InvalidCastException.
        /// </summary>
        public static Guid GetCorrelationId<TException>(this TException ex) where TException : Exception
        {
            var correlationId = ex.Data[CORRELATION_ID_KEY];
            if (null == correlationId) return Guid.Empty;  // shouldn't happen, but just in case...

            return (Guid)correlationId;
        }
    }
}
