/*
 * Trace filter that ignores every event detail. It lets a trace through only when network tracing
 * is switched on for the current thread.
 */
using System.Diagnostics;

namespace WelsaDex.Diagnostics
{
    public class SystemNetTraceFilter : TraceFilter
    {
        public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id, string formatOrMessage, object[] args, object data1, object[] data)
        {
            return SystemNetTracingThreadContext.IsNetTracingEnabled;
        }
    }
}
