/*
 * Buffers log entries per thread so they can be collected later. Each LogOnErrorScope pushes its
 * flag on a thread-local stack and joins the thread's list of open scopes. AddToLastScope appends
 * an entry to the newest open scope. Flush, when the innermost flag is true, returns every
 * buffered entry from all open scopes on the thread and empties them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// One buffered entry: the template, its values, and the UTC time it was added.
    /// </summary>
    public class LogInformation
    {
        public string MessageTemplate { get; set; }
        public object[] PropertyValues { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public sealed class LogOnErrorScope : FlaggedScope
    {
        internal static readonly ThreadLocal<Stack<bool>> LogOnErrorEnabledStack = new ThreadLocal<Stack<bool>>(() => new Stack<bool>());
        protected override ThreadLocal<Stack<bool>> EnabledStack
        {
            get { return LogOnErrorEnabledStack; }
        }

        internal static bool LogOnErrorEnabled
        {
            get { return IsEnabled(LogOnErrorEnabledStack); }
        }

        public static ThreadLocal<List<LogOnErrorScope>> GlobalLogScopes = new ThreadLocal<List<LogOnErrorScope>>(() => new List<LogOnErrorScope>());
        public List<LogInformation> LogCollection = new List<LogInformation>();

        public LogOnErrorScope(bool enabled)
            : base(enabled)
        {
            // Store scopes.
            GlobalLogScopes.Value.Add(this);
        }

        /// <summary>
        /// Leaves the open-scope list before popping its flag. Entries not yet flushed go with it.
        /// </summary>
        public override void Dispose()
        {
            GlobalLogScopes.Value.Remove(this);
            base.Dispose();
        }

        public static void AddToLastScope(string messageTemplate, params object[] propertyValues)
        {
            // Requires at least one open scope on the current thread; otherwise the assertion
            // fails.
            Errors.Assert(Utils.HasData(GlobalLogScopes.Value), "No log on error scope has been created.");
            // ToArray copies the values, so later changes to the caller's array don't alter the
            // buffered entry.
            GlobalLogScopes.Value.Last().LogCollection.Add(new LogInformation { Timestamp = DateTime.UtcNow, MessageTemplate = messageTemplate, PropertyValues = propertyValues.ToArray() });
        }

        public static List<LogInformation> Flush()
        {
            var logs = new List<LogInformation>();
            // With no open scope, or an innermost false flag, nothing is collected and the buffers
            // stay as they are.
            if (!LogOnErrorEnabled) return logs;

            // Collect all logs in all scopes.
            GlobalLogScopes.Value.ForEach(scope => logs.AddRange(scope.LogCollection));

            // Empty all scopes.
            GlobalLogScopes.Value.ForEach(scope => scope.LogCollection.Clear());

            return logs;
        }
    }
}
