using System;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Threading;
using Serilog;
using Serilog.Events;

// ReSharper disable once CheckNamespace
namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// Subscribes for specific events logged into windows event log.
    /// </summary>
    internal class WindowsEventLogWatcher : IDisposable
    {
        /// <summary>
        /// Hidden private constructor, this class is a Singleton
        /// </summary>
        private WindowsEventLogWatcher()
        {
        }


        /// <summary>
        /// Lazy&lt;T&gt; with default thread safety ensures one watcher per AppDomain.
        /// </summary>
        private static readonly Lazy<WindowsEventLogWatcher>
            LazyInstance =
                new Lazy<WindowsEventLogWatcher>(() => new WindowsEventLogWatcher());

        private EventLogWatcher watcher;
        private WelsaDexLogger eventLogWelsaDexLogger;

        /// <summary>
        /// Lazy singleton instance of this class.
        /// </summary>
        internal static WindowsEventLogWatcher Instance => LazyInstance.Value;

        /// <summary>
        /// Subscribes for reading all the following event logs:  If event logging is enabled, reads Application and System event logs.
        /// </summary>
        internal void Subscribe()
        {
            // The watcher only runs with event log shipping switched on and a BTLog extension
            // present.
            var logExtensionInstance = LogConfiguration.Instance.LogExtensionInstance;
            if (!LogInit.EventLogShippingEnabled || logExtensionInstance == null)
            {
                return;
            }

            bool createdNew;
            try
            {
                // since a process can have several uses of Logging (e.g. executable that uses Logging.DLL, etc...) ensure that this is process wide unique.
                // by creating and event
                var resetEvent = new EventWaitHandle(true, EventResetMode.ManualReset, @"WelsaDex.Diagnostics.WindowsEventLogWatcher.Event", out createdNew);
            }
            catch (UnauthorizedAccessException)
            {
                // no permission within Windows event OS to create such an event, no big deal just say that it exists already so we will not be able to subscribe.
                createdNew = false;
            }

            if (!createdNew)
            {
                return;
            }

            // Shows different behaviors and Windows event log reading patterns
            // http://www.codeproject.com/Articles/14860/Event-Driven-Architecture-for-Real-Time-Services-T
            // https://stackoverflow.com/a/41244862/2325747
            LoggerConfiguration eventLogLoggerConfiguration = new LoggerConfiguration()
                .Enrich.WithProperty("machine", Environment.MachineName); // need this enricher, otherwise log shipping explodes

            logExtensionInstance.AddShippingToConfiguration(eventLogLoggerConfiguration, "eventlog", LogEventLevel.Information);
            
            this.eventLogWelsaDexLogger = new WelsaDexLogger(eventLogLoggerConfiguration);

            // Problem description
            //
            // Mapping obtained as:
            // wevtutil gp Application /w
            // wevtutil gp System /w
            //
            // for example: Application {555908d1-a6d7-4695-8e1e-26931d2012f4}
            // displayFileName - C:\WINDOWS\system32\winsrv.dll

            // The XPath (http://www.altova.com/xpath-tutorial.html) queries the '<source>'
            EventLogQuery eventLogQuery = new EventLogQuery("Application", PathType.LogName, "<QueryList>" +
                "  <Query Id=\"0\" >" +
                "    <Select Path=\"Application\">" +
                "      *" +
                "    </Select>" +
                "    <Select Path=\"System\">" +
                "      *" +
                "    </Select>" +
                "  </Query>" +
                "</QueryList>"
            );


            // With no bookmark, only events written after Enabled is set are delivered; older
            // entries are not replayed.
            this.watcher = new EventLogWatcher(eventLogQuery);

            // call the following method when an event has been written
            watcher.EventRecordWritten += EventLogEventRead;

            // enable watching for events
            watcher.Enabled = true;
        }

        private static void EventLogEventRead(object obj, EventRecordWrittenEventArgs arg)
        {
            EventRecord eventRecord = arg.EventRecord;
            if (eventRecord == null)
            {
                return;
            }

            // "Unknown" remains when the provider's message resources cannot be loaded.
            string eventRecordText = "Unknown";

            try
            {
                // Throws exception where provider for given event's sender is not available
                eventRecordText = eventRecord.FormatDescription();
            }
            catch
            {
                // bye bye event
            }
            LogEventLevel eventLevel = ConvertEventLevel(eventRecord.Level);

            // The description is also concatenated into the message template, so braces in it are
            // read as placeholders. The raw text is kept separately in the "text" property.
            var record = Instance.eventLogWelsaDexLogger
                .ForContext("eventId", eventRecord.Id)
                .ForContext("text", eventRecordText)
                .ForContext("logName", eventRecord.LogName)
                .ForContext("eventType", "eventlog");

            // http://messagetemplates.org/#dont-pre-render
            record.Write(eventLevel, "EventLog from {source}: " + eventRecordText, eventRecord.ProviderName);
        }

        /// <summary>
        /// Null gives Information; 0 to 2 give Error; 3 gives Warning; 4 gives Information; 5 gives
        /// Verbose; anything else gives Information. Critical (1) therefore becomes Error, not
        /// Fatal.
        /// </summary>
        private static LogEventLevel ConvertEventLevel(byte? eventLogEventLevel)
        {
            if (eventLogEventLevel == null)
            {
                return LogEventLevel.Information;
            }

            switch (eventLogEventLevel.Value)
            {
                case 0: // LogAlways ; intended for EventLog.WriteEntry
                case 1: // Critical ; intended for machine check exception error, hardware or other such critical errors
                case 2: // Error ; intended for EventLog.WriteEntry
                    return LogEventLevel.Error;

                case 3: // Warning ; intended for EventLog.WriteEntry
                    return LogEventLevel.Warning;

                case 4: // Information ; intended for EventLog.WriteEntry
                    return LogEventLevel.Information;

                case 5: // Verbose ; system, not intended for EventLog.WriteEntry
                    return LogEventLevel.Verbose;

                default:
                    // user defined levels
                    return LogEventLevel.Information;
            }
        }

        /// <summary>
        /// Cleans up everything. After clean up, everything is DEAD. Cleans Application and System event logs.
        /// </summary>
        public void Dispose()
        {
            if (watcher != null)
            {
                watcher.Enabled = false;
                watcher.Dispose();
            }
            Instance?.eventLogWelsaDexLogger?.Dispose();
        }
    }
}
