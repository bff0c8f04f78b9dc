using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Globalization;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    ///     Class for subscribing to<see cref="AppDomain.FirstChanceException" />
    /// </summary>
    internal static class FirstChanceExceptionEventHandler
    {
        /// <summary>
        ///     Subscribes to the first chance exceptions of the current application domain.
        /// </summary>
        internal static void Init()
        {
            // Subscribing more than once would log each exception once per subscription.
            AppDomain.CurrentDomain.FirstChanceException += CurrentDomainOnFirstChanceException;
        }

        // We're grabbing a pointer to the Exception._stackTraceString, so we can set the stack trace computed here.
        // _stackTraceString is otherwise generated lazily, so later readers of Exception.StackTrace
        // get the same stack trace that was logged.
        private static readonly FieldInfo StackTraceStringFieldInfo =
            typeof (Exception).GetField("_stackTraceString", BindingFlags.Instance | BindingFlags.NonPublic);

        // this is a quick and dirty mechanism for stopping re-entrancy in calls
        [ThreadStatic] private static bool reentryGuard;

        /// <summary>
        ///     This intercepts first chance exceptions for logging
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object)")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "WelsaDex.Diagnostics.Log.Warning(System.String,System.Object[])")]
        private static void CurrentDomainOnFirstChanceException(object sender,
            FirstChanceExceptionEventArgs firstChanceExceptionEventArgs)
        {
#region Guards against infinite loops

            // Re-entrancy guard
            if (reentryGuard)
            {
                return;
            }
            // Set before any filtering, since the filters themselves can throw and raise this
            // event again on the same thread.
            reentryGuard = true;
            try
            {
                // Logging code wraps its own writes in this scope, so exceptions raised inside the
                // logger are not logged back into it.
                if (SuppressExceptionInterceptScope.SuppressExceptionIntercept)
                {
                    return;
                }

                // Let's grab a pointer to the exception
                var exception = firstChanceExceptionEventArgs.Exception;
                if (exception == null)
                {
                    return;
                }

                // Filter out exceptions that we don't want to log
                string exceptionFullTypeName = exception.GetType().FullName;
                // Type names are compared as strings so that these assemblies need not be
                // referenced; EndsWith also covers every namespace that uses that suffix.
                if (exceptionFullTypeName.Equals("Microsoft.Exchange.WebServices.Data.ServiceObjectPropertyException")
                    || exceptionFullTypeName.EndsWith("InternalException")
                    || exceptionFullTypeName.Equals("WelsaDex.Migration.Universal.Convert.SkipLookupException")
                    || exceptionFullTypeName.EndsWith("CmdletInvocationException")
                    || exceptionFullTypeName.Equals("System.OperationCanceledException")
                    || exceptionFullTypeName.EndsWith("TaskCanceledException")
                    || exceptionFullTypeName.Equals("Microsoft.CSharp.RuntimeBinder.RuntimeBinderException")
                    || (exceptionFullTypeName.Equals("System.Web.HttpException") &&
                        exception.TargetSite.ToString().Contains("AddFileMonitor"))
                    || exceptionFullTypeName.Equals("System.Management.Automation.PSNotImplementedException"))
                {
                    return;
                }

                // Do not log performance counter initialization errors and missing cloud deployments
                if(!Utils.IsNull(exception.Message))
                {
                    // && binds tighter than ||, so this is two separate pairs:
                    // InvalidOperationException with the counter message, or CloudException with
                    // the deployments message.
                    if (exceptionFullTypeName.Equals("System.InvalidOperationException")
                        && exception.Message.EndsWith(
                            "The requested Performance Counter is not a custom counter, it has to be initialized as ReadOnly.")
                        || exception.Message.Contains("No deployments were found") 
                        && exceptionFullTypeName.EndsWith("CloudException"))
                    {
                        return;
                    }
                }

                // Do not log HTTP status exceptions raised by the Hyak.Common library
                if ("Hyak.Common" == exception.Source && exceptionFullTypeName.EndsWith("HttpRequestExceptionWithStatus"))
                {
                    return;
                }

                // Do not log missing XmlSerializers assemblies, the framework probes for them and falls back
                var fileNotFound = exception as FileNotFoundException;
                // The file name is compared only by prefix and substring.
                if (fileNotFound != null)
                {
                    var fileName = fileNotFound.FileName;
                    if (fileName != null
                        && (fileName.StartsWith("System.XmlSerializers,") || fileName.Contains(".XmlSerializers")))
                    {
                        return;
                    }
                }

                // Check to see if this exception has already been logged by looking for our correlation Id
                // in our data field
                // Filter out exceptions that we have already logged to avoid duplicates when exceptions are rethrown
                if (!Utils.IsNull(exception.Data) && exception.Data.Contains("CorrelationId"))
                {
                    // The id is added below after logging, so a rethrown exception is seen here
                    // and skipped; Log.Write with an exception and no message template follows the
                    // same rule.
                    return;
                }

                // Create a stack trace so that we can figure if this is something thrown within user code
                var stackTrace = new StackTrace(1, true);

                // Filter out exceptions that don't occur in user code
                if (!IsUserCodeOnStack(stackTrace))
                {
                    // Checked after the cheap name filters because building a stack trace with
                    // file info is costly.
                    return;
                }

                // Render the stack trace to a string so that we can look for additional patterns 
                // as well as set the exception's data so that the stack trace rendering is 
                // consistent across handling code locations in the pipeline
                var stackTraceString = stackTrace.ToString();

                // Filter Remote Debugging
                    if (stackTraceString.Contains("at System.Management.Automation.Remoting."))
                {
                    return;
                }

                // Suppress thread abort exceptions
                if(exceptionFullTypeName.Equals("System.Threading.ThreadAbortException") && exception.TargetSite != null)
                {
                    // Only thread aborts that carry a TargetSite are skipped.
                    return;
                }

                // Suppress 429 Too Many Requests exceptions raised in the path of the rest client
                if (!Utils.IsNull(exception.Message) && Utils.EqualsNeutral(exception.Message,
                                                                            "The remote server returned an error: (429) Too Many Requests.", CompareOptions.OrdinalIgnoreCase)
                    && stackTraceString.Contains("ZimbraRest.GetHttpClient"))
                {
                    return;
                }

                // Suppress exceptions about unexpected cloud assessment status
                if (!string.IsNullOrEmpty(exception.Message) 
                    && exception.Message.CaseInsensitiveContains("Unexpected cloud assessment status"))
                {
                    return;
                }

                // Set the exception stack trace so that all future calls to
                // Exception.StackTrace will result in the formatted stack trace we have already calculated
                // Writing this to the field negates the lazy initialization.
                StackTraceStringFieldInfo.SetValue(exception, stackTraceString);

                // set up a correlationId for this exception - to simplify correlating the exception with messages
                var correlationId = Guid.NewGuid();
                // Must be set before logging, so the logged Data shows the id and any later
                // first-chance raise of this exception is recognised as already logged.
                exception.Data["CorrelationId"] = correlationId;

                // Log the exception - everything else is just filtering
                Log.ForContext("eventType", "FirstChanceException")
                    .ForContext("CorrelationId", correlationId)
                    .Warning("FirstChanceException: {@ex}", exception);
            }
            finally
            {
                // Cleared on every exit path, including the early returns, so the next exception
                // on this thread is processed.
                reentryGuard = false;
            }

#endregion
        }

        /// <summary>
        /// True when any frame belongs to a namespace outside System and Microsoft; frames without
        /// method, type or namespace are ignored. Empty or null frame arrays give false.
        /// </summary>
        private static bool IsUserCodeOnStack(StackTrace stackTrace)
        {
            var stackFrames = stackTrace.GetFrames();
            if (stackFrames == null)
            {
                return false;
            }
            foreach (var frame in stackFrames)
            {
                var method = frame.GetMethod();
                if (method == null)
                {
                    continue;
                }

                var declaringType = method.DeclaringType;
                if (declaringType == null)
                {
                    continue;
                }

                var namespaceString = declaringType.Namespace;
                if (namespaceString == null)
                {
                    continue;
                }

                if (namespaceString.StartsWith("System")
                    || namespaceString.StartsWith("Microsoft"))
                {
                    continue;
                }

                return true;
            }
            return false;
        }
    }
}
