namespace WelsaDex.Diagnostics
{
    using System.Threading;
    using Serilog.Core;
    using Serilog.Events;

    /// <summary>
    /// Enriches log messages with the current thread name, if one exists.
    ///
    /// The thread name can be set like this: Thread.CurrentThread.Name = "my thread name";
    /// </summary>
    internal class ThreadEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            string threadName = Thread.CurrentThread.Name;
            // Unnamed threads get no threadName property. AddPropertyIfAbsent keeps any threadName
            // already set by the log call or the context.
            if (threadName != null)
            {
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("threadName", threadName));
            }
        }
    }
}
