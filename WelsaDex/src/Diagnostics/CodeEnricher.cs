/*
 * Adds the location of each logging call to a Serilog event: the method and declaring class, plus
 * the source file and line when debug symbols supply them. Enrich walks the stack past logging and
 * framework frames to find the caller. Two helpers fill a shared dictionary, and its entries are
 * then copied onto the event. Properties already on the event are kept, and nothing is added while
 * the suppression flag is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Serilog.Core;
using Serilog.Events;

namespace WelsaDex.Diagnostics
{
    internal class CodeEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // Checked first, so a suppressed event skips the stack capture entirely.
            if (SuppressCodeEnricherScope.SuppressCodeEnricher)
            {
                return;
            }

            // go look for the real place where the logging happened in our code and table
            StackFrame firstNonDiagnosticStackFrame = GetFirstNonDiagnosticStackFrame();

            Dictionary<string, object> traceProperties = new Dictionary<string, object>();


            GetClassAndMethod(firstNonDiagnosticStackFrame, traceProperties);
            foreach (KeyValuePair<string, object> entry in traceProperties)
            {
                // AddPropertyIfAbsent keeps any property with the same name that is already on the
                // event.
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(entry.Key, entry.Value));
            }

            // Cleared so that the second loop copies only the location entries, not the class and
            // method again.
            traceProperties.Clear();
            CodeLocation(firstNonDiagnosticStackFrame, traceProperties);
            foreach (KeyValuePair<string, object> entry in traceProperties)
            {
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(entry.Key, entry.Value));
            }
        }

        private static StackFrame GetFirstNonDiagnosticStackFrame()
        {
            StackTrace trace = new StackTrace(true);
            // Frame 0 is this method and frame 1 is Enrich; the first three frames are never
            // inspected.
            for (int i = 3; i < trace.FrameCount; i++)
            {
                StackFrame logStatementStackFrame = trace.GetFrame(i);
                MethodBase method = logStatementStackFrame.GetMethod();

                // A frame whose method, type or namespace is missing is returned rather than
                // skipped.
                if (method == null)
                {
                    return logStatementStackFrame;
                }

                if (method.DeclaringType == null)
                {
                    return logStatementStackFrame;
                }

                if (method.DeclaringType.Namespace == null)
                {
                    return logStatementStackFrame;
                }

                // skip logging code 
                if (method.DeclaringType.Namespace.StartsWith("Serilog.Core") ||
                    method.DeclaringType.Namespace.StartsWith("WelsaDex.Diagnostics") ||
                    method.DeclaringType.Namespace.StartsWith("System.Diagnostics") ||
                    method.DeclaringType.Namespace.StartsWith("System.Threading"))
                {
                    continue;
                }

                return logStatementStackFrame;
            }

            // Reached when every remaining frame is logging code; both helpers then add nothing.
            return null;
        }

        private static void GetClassAndMethod(StackFrame logStatementStackFrame, Dictionary<string, object> propertiesDictionary)
        {
            if (logStatementStackFrame == null)
            {
                return;
            }

            MethodBase method = logStatementStackFrame.GetMethod();

            if (method == null)
            {
                return;
            }

            // Added before the type check, so a method with no declaring type still gets a name.
            propertiesDictionary.Add("method", method.Name);

            Type declaringType = method.DeclaringType;

            if (declaringType == null)
            {
                return;
            }

            // anonymous classes returns null, e.g. DB storage, caching...
            string fullName = declaringType.FullName;

            if (fullName != null)
            {
                propertiesDictionary.Add("className", fullName);
            }
        }

        private static void CodeLocation(StackFrame logStatementStackFrame, Dictionary<string, object> propertiesDictionary)
        {
            if (logStatementStackFrame == null)
            {
                return;
            }

            string fileName = logStatementStackFrame.GetFileName();
            // Null when the frame has no symbol data; then neither file nor line is added.
            if (fileName == null)
            {
                return;
            }

            // Example: in "C:\src\Development\App\X.cs" the match is at index 6, so Substring(7)
            // keeps "Development\App\X.cs".
            int idx = fileName.IndexOf("\\Development", StringComparison.Ordinal);
            if (-1 != idx)
            {
                fileName = fileName.Substring(idx + 1);
            }

            propertiesDictionary.Add("file", fileName);
            // GetFileLineNumber gives 0 when the line is unknown.
            propertiesDictionary.Add("line", logStatementStackFrame.GetFileLineNumber());
        }
    }
}
