namespace WelsaDex
{
    using WelsaDex.Diagnostics;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Checks that throw AssertionFailedException when a condition is false.
    /// </summary>
    public static class Errors
    {
        #region Asserts

        /// <summary>
        /// Asserts whether a condition statement is true. If not, halts execution and reports an error.
        /// </summary>
        /// <param name="statement">Statement to assert as true, will halt execution if false.</param>
        [JetBrains.Annotations.ContractAnnotation("statement:false => halt")]
        public static void Assert(bool statement)
        {
            if (!statement)
                throw new AssertionFailedException();
        }

        /// <summary>
        /// Asserts whether a condition statement is true. If not, halts execution and reports an error.
        /// </summary>
        /// <param name="statement">Statement to assert as true, will halt execution if false.</param>
        /// <param name="message">Message to report if the statement is false.</param>
        [JetBrains.Annotations.ContractAnnotation("statement:false => halt")]
        public static void Assert(bool statement, string message)
        {
            if (!statement)
                throw new AssertionFailedException(message);
        }

        /// <summary>
        /// Asserts whether a condition statement is true. If not, halts execution and reports an error.
        /// </summary>
        /// <param name="statement">Statement to assert as true, will halt execution if false.</param>
        /// <param name="message">Message to report if the statement is false. May include zero or more format specifiers.</param>
        /// <param name="parameters">Zero or more parameters to fill in for the format specifiers in the message. If the message has
        /// no format specifiers then these parameters are ignored.</param>
        [JetBrains.Annotations.ContractAnnotation("statement:false => halt")]
        public static void Assert(bool statement, string message, params object[] parameters)
        {
            // Formatting uses the invariant culture, so numbers and dates in messages do not
            // depend on the machine's settings.
            if (!statement)
                throw new AssertionFailedException(string.Format(CultureInfo.InvariantCulture, message, parameters));
        }

        /// <summary>
        /// Asserts that an enumerable is not null and not empty. If not, halts execution and reports an error.
        /// </summary>
        /// <param name="enumerable">Enumerable to assert.</param>
        public static void AssertHasData(IEnumerable enumerable)
        {
            AssertHasData(enumerable, null);
        }

        /// <summary>
        /// Asserts that an enumerable is not null and not empty. If not, halts execution and reports an error.
        /// </summary>
        /// <param name="enumerable">Enumerable to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        public static void AssertHasData(IEnumerable enumerable, string message)
        {
            AssertHasData(enumerable, message, null);
        }

        /// <summary>
        /// Asserts that an enumerable is not null and not empty. If not, halts execution and reports an error.
        /// </summary>
        /// <param name="enumerable">Enumerable to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertHasData(IEnumerable enumerable, string message, params object[] parameters)
        {
            // Fails for both null and empty collections. The wording comes from GetMessage.
            if (!Utils.HasData(enumerable))
            {
                Assert(false, GetMessage("Reference to a null or empty collection.", "{0} must not be null or empty.", message, parameters));
            }
        }

        /// <summary>
        /// Asserts that an object is not null. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="obj">Object to assert.</param>
        [JetBrains.Annotations.ContractAnnotation("obj:null => halt")]
        public static void AssertNotNull(object obj)
        {
            // The casts select the params overload, which does the formatting.
            AssertNotNull(obj, (string)null, (object[])null);
        }

        /// <summary>
        /// Asserts that an object is not null. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="obj">Object to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        [JetBrains.Annotations.ContractAnnotation("obj:null => halt")]
        public static void AssertNotNull(object obj, string message)
        {
            AssertNotNull(obj, message, (object[])null);
        }

        /// <summary>
        /// Asserts that an object is not null. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="obj">Object to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        [JetBrains.Annotations.ContractAnnotation("obj:null => halt")]
        public static void AssertNotNull(object obj, string message, params object[] parameters)
        {
            // A single-word message is taken as the parameter name. For example, AssertNotNull(x,
            // "path") reports "path must not be null.".
            if (null == obj)
                Assert(false, GetMessage("Reference to a null object.", "{0} must not be null.", message, parameters));
        }

        /// <summary>
        /// Asserts that a string is not null and not empty and does not only include whitespace. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="s">String to assert.</param>
        public static void AssertNotNullNorWhiteSpace(string s)
        {
            AssertNotNullNorWhiteSpace(s, null);
        }

        /// <summary>
        /// Asserts that a string is not null and not empty and does not only include whitespace. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="s">String to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        public static void AssertNotNullNorWhiteSpace(string s, string message)
        {
            AssertNotNullNorWhiteSpace(s, message, null);
        }

        /// <summary>
        /// Asserts that a string is not null and not empty and does not only include whitespace. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="s">String to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertNotNullNorWhiteSpace(string s, string message, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(s))
                Assert(false, GetMessage("Reference to a String which is null, empty, or consists only of white-space characters.", "{0} must not be null or white space.", message, parameters));
        }

        /// <summary>
        /// Asserts that a string is not null and not empty. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="s">String to assert.</param>
        public static void AssertNotNullNorEmpty(string s)
        {
            AssertNotNullNorEmpty(s, null);
        }

        /// <summary>
        /// Asserts that a string is not null and not empty. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="s">String to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        public static void AssertNotNullNorEmpty(string s, string message)
        {
            AssertNotNullNorEmpty(s, message, null);
        }

        /// <summary>
        /// Asserts that a string is not null and not empty. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="s">String to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertNotNullNorEmpty(string s, string message, params object[] parameters)
        {
            if (string.IsNullOrEmpty(s))
                Assert(false, GetMessage("Reference to a String which is null or empty.", "{0} must not be null or empty.", message, parameters));
        }

        /// <summary>
        /// Asserts that a Guid is not empty. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="guid">Guid to assert.</param>
        public static void AssertNotEmptyGuid(Guid guid)
        {
            AssertNotEmptyGuid(guid, null);
        }

        /// <summary>
        /// Asserts that a Guid is not empty. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="guid">Guid to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        public static void AssertNotEmptyGuid(Guid guid, string message)
        {
            AssertNotEmptyGuid(guid, message, null);
        }

        /// <summary>
        /// Asserts that a Guid is not empty. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="guid">Guid to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertNotEmptyGuid(Guid guid, string message, params object[] parameters)
        {
            if (Guid.Empty == guid)
                Assert(false, GetMessage("Reference to an empty Guid.", "{0} must not be an empty Guid.", message, parameters));
        }

        /// <summary>
        /// Asserts that a number is not negative. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="n">Number to assert.</param>
        public static void AssertNotNegative(int n)
        {
            AssertNotNegative(n, null);
        }

        /// <summary>
        /// Asserts that a number is not negative. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="n">Number to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        public static void AssertNotNegative(int n, string message)
        {
            AssertNotNegative(n, message, null);
        }

        /// <summary>
        /// Asserts that a number is not negative. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="n">Number to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertNotNegative(int n, string message, params object[] parameters)
        {
            if (0 > n)
                Assert(false, GetMessage("The number must not be negative.", "{0} must not be negative.", message, parameters));
        }

        /// <summary>
        /// Asserts that a number is not negative. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="n">Number to assert.</param>
        public static void AssertNotNegative(long n)
        {
            AssertNotNegative(n, null);
        }

        /// <summary>
        /// Asserts that a number is not negative. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="n">Number to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        public static void AssertNotNegative(long n, string message)
        {
            AssertNotNegative(n, message, null);
        }

        /// <summary>
        /// Asserts that a number is not negative. If it is, halts execution and reports an error.
        /// </summary>
        /// <param name="n">Number to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertNotNegative(long n, string message, params object[] parameters)
        {
            if (0 > n)
                Assert(false, GetMessage("The number must not be negative.", "{0} must not be negative.", message, parameters));
        }

        /// <summary>
        /// Asserts that all items in an enumerable are not null. If any are, halts execution and reports an error.
        /// </summary>
        /// <param name="objs">Objects to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertCollectionAllItemsNotNull(IEnumerable<object> objs, string message, params object[] parameters)
        {
            // The collection itself is checked first, then each item with the same message.
            AssertNotNull(objs, message, parameters);
            objs.ForEach(o => AssertNotNull(o, message, parameters));
        }

        /// <summary>
        /// Asserts that all items in an enumerable are not null nor empty nor consist only of white space. If any are, halts execution and reports an error.
        /// </summary>
        /// <param name="strings">Objects to assert.</param>
        /// <param name="message">A custom message describing the value, which may be null or contain format specifiers.</param>
        /// <param name="parameters">Optional parameters to use when formatting the message.</param>
        public static void AssertCollectionAllItemsNotNullNorWhiteSpace(IEnumerable<string> strings, string message, params object[] parameters)
        {
            AssertNotNull(strings, message, parameters);
            strings.ForEach(s => AssertNotNullNorWhiteSpace(s, message, parameters));
        }

        public static void EnumNotProcessed<T>(T value)
            where T : struct, IConvertible
        {
            // The value is passed as a parameter, so braces in it are not read as format items.
            Assert(false, "Did not process " + typeof(T).Name + " value {0}.", value.ToString());
        }

        /// <summary>
        /// Returns the current stack trace without the frames up to and including this method. It
        /// searches for "\r\n" line breaks. If the marker or a break is not found, more of the
        /// trace is returned, up to the whole text.
        /// </summary>
        public static string GetStackTraceInfo()
        {
            string stackTrace = System.Environment.StackTrace;
            var index = stackTrace.IndexOf("GetStackTraceInfo", StringComparison.Ordinal);
            if (0 <= index)
                index = stackTrace.IndexOf("\r\n", index + "GetStackTraceInfo".Length, StringComparison.Ordinal);
            if (0 <= index)
                stackTrace = stackTrace.Substring(index + "\r\n".Length).Trim();

            return stackTrace;
        }

        /// <summary>
        /// Blank message gives defaultMessage. A message containing whitespace is a full format
        /// string filled with parameters. A single word is treated as a name and placed into
        /// variableNameMessageFormat, and parameters are ignored. For example, "count" with "{0}
        /// must not be negative." gives "count must not be negative.".
        /// </summary>
        static string GetMessage(string defaultMessage, string variableNameMessageFormat, string message, object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(message))
                return defaultMessage;

            if (message.Any(ch => char.IsWhiteSpace(ch)))
                return Utils.SafeFormatNeutral(message, parameters);

            return string.Format(CultureInfo.InvariantCulture, variableNameMessageFormat, message);
        }

        #endregion
    }
}
