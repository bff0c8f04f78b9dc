/*
 * Trace listener that collects fragments from Write in a buffer. On WriteLine or Flush, it sends
 * the whole text to Log.Write at the current thread's network-tracing level. It uses
 * SystemNetTraceFilter, so tracing follows the per-thread flag.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace WelsaDex.Diagnostics
{
    public class SystemNetTraceListener : TraceListener
    {
        private readonly StringBuilder stringBuilder = new StringBuilder();

        public SystemNetTraceListener() : base("NetTraceListener")
        {
            Filter = new SystemNetTraceFilter();
        }

        public override void Write(string message)
        {
            // The lock guards the buffer, which all threads writing to this listener share.
            lock (this.stringBuilder)
            {
                this.stringBuilder.Append(message);
            }
        }

        public override void WriteLine(string message)
        {
            // The buffered fragments and the line go out as one entry, e.g. Write("a") then
            // WriteLine("b") logs "ab".
            var returnString = FlushStringBuilder();
            WriteInternal(returnString + message);
        }

        public override void Flush()
        {
            WriteInternal(FlushStringBuilder());
            base.Flush();
        }

        private string FlushStringBuilder()
        {
            lock (this.stringBuilder)
            {
                var message = this.stringBuilder.ToString();
                this.stringBuilder.Clear();

                // A whitespace-only buffer counts as empty.
                return !string.IsNullOrWhiteSpace(message) ? message : string.Empty;
            }
        }

        private void WriteInternal(string message)
        {
            // Blank or whitespace text is never logged, so an empty Flush writes nothing.
            if (String.IsNullOrWhiteSpace(message)) return;

            Log.Write(SystemNetTracingThreadContext.LogLevel, message);
        }
    }
}
