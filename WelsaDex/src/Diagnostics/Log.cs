/*
 * Routes all application logging through one lazily built Serilog logger wrapped in
 * WelsaDexLogger. The first use of Log builds that logger from the shared LogConfiguration: a
 * trace sink, console sinks for interactive sessions and unit tests, a local file sink, optional
 * extensions, and a minimum level read from app settings. Every static write method fetches the
 * wrapper through the WelsaDexLogger getter, which returns null while Serilog is disabled, while a
 * nested call is already in the getter on the same thread, or when construction failed. The write
 * methods then check the level before writing. Each write inside WelsaDexLogger runs in a
 * SuppressExceptionIntercept scope, which is the flag the first-chance exception handler checks
 * before it logs anything.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using Serilog;
using Serilog.Configuration;
using Serilog.Context;
using Serilog.Core;
using Serilog.Core.Enrichers;
using Serilog.Events;
using Serilog.Sinks.SystemConsole.Themes;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    ///     A wrapper around Serilog.Log.ForContext implementation
    /// </summary>
    public class Log
    {
        #region Singleton - Instance pattern

        /// <summary>
        /// Lazy keeps construction to first use and thread-safe; a constructor that throws is
        /// caught by the WelsaDexLogger getter, which then disables Serilog.
        /// </summary>
        private static readonly Lazy<Log> LazyInstance = new Lazy<Log>(() => new Log());
        /// <summary>
        /// Stays null when Serilog is disabled at construction time. SetDummyLogger and
        /// AppendConfiguration replace it afterwards, and the custom loggers created later chain
        /// onto whichever logger is current at that moment.
        /// </summary>
        private WelsaDexLogger welsaDexLogger;
        /// <summary>
        /// Per-thread flag set while the getter evaluates Instance. If logging is triggered during
        /// construction on the same thread, for example by the first-chance handler calling
        /// Log.ForContext, that nested call gets null instead of re-entering the Lazy value
        /// factory.
        /// </summary>
        [ThreadStatic] private static bool reentryGuard;

        /// <summary>
        /// Holds one logger per configuration anchor, so repeated GetCustomLogger calls with the
        /// same anchor share an instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, WelsaDexLogger> customLoggersDictionary =
            new ConcurrentDictionary<string, WelsaDexLogger>();

        private Log()
        {
            if (!LogInit.SerilogEnabled)
            {
                return;
            }

            var logConfiguration = LogConfiguration.Instance;
            LoggerConfiguration loggerConfiguration = logConfiguration.DefaultLogConfiguration;
            // The trace sink is always added at Debug, independent of the configured minimum
            // levels below.
            loggerConfiguration.WriteTo.Trace(LogEventLevel.Debug,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}");

            if (Environment.UserInteractive)
            {
                // In interactive sessions the console defaults to Fatal, so only fatal events
                // reach it unless the app setting lowers the threshold.
                loggerConfiguration.WriteTo.Console(
                    ReadConfiguredMinimumSeverity("serilog:write-to:ColoredConsole.restrictedToMinimumLevel",
                        LogEventLevel.Fatal),
                    outputTemplate: "{Timestamp:HH:mm:ss} [{Level}] {Message}{NewLine}");
            }

            if (UnitTestDetector.IsInUnitTest)
            {
                // This check is independent of the interactive check above, so an interactive
                // unit-test run gets two console sinks. Here the default threshold is Information.
                loggerConfiguration.WriteTo.Console(
                    ReadConfiguredMinimumSeverity("serilog:write-to:ColoredConsole.restrictedToMinimumLevel",
                        LogEventLevel.Information),
                    outputTemplate: "{Timestamp:HH:mm:ss} [{Level}] {Message}{NewLine}");
            }

            logConfiguration.AddLocalFileLogToConfiguration(loggerConfiguration,
                ReadConfiguredMinimumSeverity("serilog:write-to:RollingFile.restrictedToMinimumLevel",
                    LogEventLevel.Information));

            // Configuration extensions are skipped when the user name starts with "TeamCAgent",
            // compared case-insensitively.
            if (!Environment.UserName.StartsWith("TeamCAgent", StringComparison.OrdinalIgnoreCase))
            {
                logConfiguration.LogExtensionInstance?.InitializeLoggerConfigurationExtensions(loggerConfiguration);
            }

            loggerConfiguration.Enrich.WithProperty("eventType", "DefaultLog");

            // By default, serilog minimum log event level is Information    
            var minimumLevelSwitch = new LoggingLevelSwitch(LogEventLevel.Information);

            // Read minimum log event level from config file if available, otherwise defaults to Information    
            minimumLevelSwitch.MinimumLevel = ReadConfiguredMinimumSeverity("serilog:minimum-level",
                LogEventLevel.Information);

            // The switch is a local and is not kept anywhere, so the minimum level is fixed once
            // the logger is created.
            loggerConfiguration.MinimumLevel.ControlledBy(minimumLevelSwitch);

            // The logger is created only after all sinks and the level are configured. Sinks added
            // to loggerConfiguration later would have no effect.
            welsaDexLogger = new WelsaDexLogger(loggerConfiguration);
            LogInit.LogToWindows(string.Format("WelsaDex logging framework fully initialized for application: {0}",
                logConfiguration.applicationName), "Application", 0, EventLogEntryType.Information);
        }


        private static Log Instance
        {
            get { return LazyInstance.Value; }
        }

        /// <summary>
        /// Reading Instance forces normal construction first; the dummy then replaces whatever was
        /// built. The getter still returns null while Serilog is disabled, even with a dummy set.
        /// </summary>
        public static void SetDummyLogger(WelsaDexLogger dummyLogger)
        {
            Instance.welsaDexLogger = dummyLogger;
        }

        public static string GetCurrentLogFolder()
        {
            return LogConfiguration.Instance.CurrentLogFolder;
        }

        public static WelsaDexLogger WelsaDexLogger
        {
            // The checks run in this order: the re-entry flag, then the Serilog switch, then
            // construction. Because of this, a disabled or re-entered call never touches the Lazy
            // instance at all.
            get
            {
                if (reentryGuard)
                {
                    return null;
                }

                if (!LogInit.SerilogEnabled)
                {
                    return null;
                }

                reentryGuard = true;
                try
                {
                    // Lazy with the default thread-safety mode caches an exception thrown by the
                    // constructor. Every later access rethrows it, and the catch below then logs
                    // to the Windows event log and disables Serilog again.
                    return Instance?.welsaDexLogger;
                }
                catch (Exception exception)
                {
                    LogInit.LogToWindows("Failed to instantiate Log. " + exception, "Application", 0,
                        EventLogEntryType.Information);
                    LogInit.DisableSerilog();
                }
                finally
                {
                    reentryGuard = false;
                }

                return null;
            }
        }

        #endregion

        #region WelsaDexLogger

        /// <summary>
        /// Appends a serilog logger configuration to the end of the active WelsaDexLogger write-to configuration.
        /// This new WelsaDexLoggerConfiguration will then be used for all subsequent logging.
        /// Logs will still be written to send to the WelsaDexLogger's previous final write-to configuration, but
        /// will not write to any outputs defined in the passed configuration.
        /// </summary>
        /// <param name="wrappingConfiguration">The LoggerConfiguration that defines the logger to wrap the current WelsaDexLogger.</param>
        public static void AppendConfiguration(LoggerConfiguration wrappingConfiguration)
        {
            Errors.AssertNotNull(wrappingConfiguration);
            // Wraps rather than replaces. The new configuration forwards every event it accepts to
            // the current inner logger at Verbose, so the previous sinks keep receiving output.
            // Calling it twice with configurations A and B gives B, then A, then the original.
            Instance.welsaDexLogger =
                new WelsaDexLogger(wrappingConfiguration.WriteTo.Logger(WelsaDexLogger.innerLogger,
                    LogEventLevel.Verbose));
        }

        /// <summary>
        /// Enum.TryParse here is case-sensitive and accepts names or numbers. "Warning" and "3"
        /// both yield Warning, while "warning", an empty value or a missing key yield the default.
        /// Any numeric string parses, even one outside the defined levels.
        /// </summary>
        public static LogEventLevel ReadConfiguredMinimumSeverity(string appSettingName,
            LogEventLevel defaultLogEventLevel)
        {
            LogEventLevel minimumLevel;

			// This enum parses from either the string representation of the enum or its underlying type
			// So, could be stored as either "0", or "Verbose"
            return !Enum.TryParse(ConfigurationManager.AppSettings[appSettingName], out minimumLevel)
                ? defaultLogEventLevel
                : minimumLevel;
        }


        /// <summary>
        /// The level key is built from the anchor: anchor "Sync" reads
        /// "Sync.RestrictedToMinimumLevel", defaulting to Information. The result forwards into the
        /// current inner logger, which is used as a sink.
        /// </summary>
        private WelsaDexLogger CreateCustomLogger(string configAnchor)
        {
            if (!LogInit.SerilogEnabled || WelsaDexLogger == null)
            {
                // This no-op logger is cached by GetCustomLogger, so that anchor stays silent even
                // if logging becomes available later.
                return new WelsaDexLogger(new LoggerConfiguration());
            }

            var restrictMinLevel = ReadConfiguredMinimumSeverity(configAnchor + ".RestrictedToMinimumLevel",
                LogEventLevel.Information);

            return new WelsaDexLogger(new LoggerConfiguration().WriteTo.Sink((ILogEventSink) WelsaDexLogger.innerLogger,
                restrictMinLevel));
        }

        public static WelsaDexLogger GetCustomLogger(string configAnchor)
        {
            // ConcurrentDictionary.GetOrAdd may run the factory more than once under contention,
            // but only one result is stored and returned for an anchor.
            return Instance.customLoggersDictionary.GetOrAdd(configAnchor, Instance.CreateCustomLogger);
        }

        #endregion

        #region ILogger Implementation

        
        public static void Write(EventLogLevel eventLogLevel, string messageTemplate, params object[] propertyValues)
        {
            var logger = WelsaDexLogger;
            // The logger is fetched once into a local, so the level check and the write use the
            // same instance even if the shared logger is swapped concurrently.
            var logEventLevel = ConvertLevel(eventLogLevel);

            if (!IsValidAndEnabled(logger, logEventLevel))
            {
                return;
            }

            logger.Write(logEventLevel, messageTemplate, propertyValues);
        }

        public static LogEventLevel ConvertLevel(EventLogLevel eventLogLevel)
        {
            // Any value not matched by a case falls through to Information.
            var logEventLevel = LogEventLevel.Information;
            switch (eventLogLevel)
            {
                case EventLogLevel.Verbose:
                    logEventLevel = LogEventLevel.Verbose;
                    break;
                case EventLogLevel.Debug:
                    logEventLevel = LogEventLevel.Debug;
                    break;
                case EventLogLevel.Information:
                    logEventLevel = LogEventLevel.Information;
                    break;
                case EventLogLevel.Warning:
                    logEventLevel = LogEventLevel.Warning;
                    break;
                case EventLogLevel.Error:
                    logEventLevel = LogEventLevel.Error;
                    break;
                case EventLogLevel.Fatal:
                    logEventLevel = LogEventLevel.Fatal;
                    break;
            }
            return logEventLevel;
        }

        private static bool IsValidAndEnabled(WelsaDexLogger welsaDexLogger, LogEventLevel logEventLevel)
        {
            // Also rechecks the Serilog switch, because it may have been disabled after the logger
            // was obtained.
            return LogInit.SerilogEnabled && welsaDexLogger != null && welsaDexLogger.IsEnabled(logEventLevel);
        }

        /// <summary>
        /// A null or empty template is allowed here. WelsaDexLogger.Write then builds the message
        /// from the exception, or skips the event when the exception already carries a
        /// CorrelationId.
        /// </summary>
        internal static void Write(EventLogLevel eventLogLevel, Exception exception, string messageTemplate = null, params object[] propertyValues)
        {
            var logger = WelsaDexLogger;
            var logEventLevel = ConvertLevel(eventLogLevel);

            if (!IsValidAndEnabled(logger, logEventLevel))
            {
                return;
            }

            logger.Write(logEventLevel, exception, messageTemplate, propertyValues);
        }

        public static WelsaDexLogger ForContext(string propertyName, object value, bool destructureObjects = false)
        {
            var logger = WelsaDexLogger;
            if (!LogInit.SerilogEnabled || logger == null)
            {
                // Returns a fresh logger with no sinks instead of null, so callers can chain
                // Information or Warning without null checks.
                return new WelsaDexLogger();
            }

            return logger.ForContext(propertyName, value, destructureObjects);
        }

        public static WelsaDexLogger WithContext(IDictionary<string, string> context, bool destructureObjects = false)
        {
            var logger = WelsaDexLogger;
            if (!LogInit.SerilogEnabled || logger == null || context == null)
            {
                return new WelsaDexLogger();
            }

            // Folds each entry into a new contextual logger. With {"a":"1","b":"2"} the result
            // carries both properties, and the shared logger itself is not modified.
            context.ForEach((entry) => logger = logger.ForContext(entry.Key, entry.Value, destructureObjects));
            return logger;
        }

        public static void Verbose(string messageTemplate, params object[] propertyValues)
        {    
            var logger = WelsaDexLogger;
            if (!IsValidAndEnabled(logger, LogEventLevel.Verbose))
            {
                return;
            }
            logger.Verbose(messageTemplate, propertyValues);
        }

        public static void Debug(string messageTemplate, params object[] propertyValues)
        {

            var logger = WelsaDexLogger;
            if (!IsValidAndEnabled(logger, LogEventLevel.Debug))
            {
                return;
            }
            logger.Debug(messageTemplate, propertyValues);
        }

        public static void Information(string messageTemplate, params object[] propertyValues)
        {
            var logger = WelsaDexLogger;
            if (!IsValidAndEnabled(logger, LogEventLevel.Information))
            {
                return;
            }
            logger.Information(messageTemplate, propertyValues);
        }

        public static void Warning(string messageTemplate, params object[] propertyValues)
        {
            var logger = WelsaDexLogger;
            if (!IsValidAndEnabled(logger, LogEventLevel.Warning))
            {
                return;
            }
            logger.Warning(messageTemplate, propertyValues);
        }

        public static void Error(string messageTemplate, params object[] propertyValues)
        {
            var logger = WelsaDexLogger;
            if (!IsValidAndEnabled(logger, LogEventLevel.Error))
            {
                return;
            }
            logger.Error(messageTemplate, propertyValues);

            // When an error is logged, the records collected by the log-on-error scopes are written as well
            if (LogOnErrorScope.LogOnErrorEnabled)
            {
                // The buffered records are written at Information with their original time
                // attached as "@timestamp". They pass through ForContext and the Information level
                // check, so they are dropped when Information is not enabled.
                LogOnErrorScope.Flush().ForEach(logInformation =>
                    ForContext("@timestamp", logInformation.Timestamp).Information(logInformation.MessageTemplate,
                        logInformation.PropertyValues));
            }
        }

        public static void OnError(string messageTemplate, params object[] propertyValues)
        {
            // Only buffers the record in the innermost LogOnError scope. Nothing is written unless
            // Error is called later.
            LogOnErrorScope.AddToLastScope(messageTemplate, propertyValues);
        }

        public static void Fatal(string messageTemplate, params object[] propertyValues)
        {
            var logger = WelsaDexLogger;
            if (!IsValidAndEnabled(logger, LogEventLevel.Fatal))
            {
                return;
            }
            logger.Fatal(messageTemplate, propertyValues);
        }

        public static void Dispose()
        {
            // Disposes the shared wrapper but keeps it in place. Its inner logger becomes
            // Serilog's Logger.None, so later writes through Log are discarded.
            WelsaDexLogger?.Dispose();
        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Each property read creates a new scope, so it has to be consumed by a using block to be
        /// closed.
        /// </summary>
        public static IDisposable SuppressExceptionIntercept =>
            new SuppressExceptionInterceptScope(true);

        /// <summary>
        /// Use when the code under test has un-mockable logging
        /// </summary>
        public static IDisposable SuppressCodeEnrichment => new SuppressCodeEnricherScope(true);

        /// <summary>
        /// Collects the messages passed to OnError within this block; they are written when an error is logged.
        /// </summary>
        public static IDisposable LogOnError => new LogOnErrorScope(true);

        public static void SuppressExceptionInterceptWithRethrowLogging(Action action)
        {
            try
            {
                // While the scope is active, the exception thrown by the action is not logged by
                // the first-chance handler. The rethrow below happens after the scope is disposed
                // and raises the first-chance event again, so the exception is logged at that
                // point.
                using (SuppressExceptionIntercept)
                {
                    action();
                }
            }
            catch
            {
                throw;
            }
        }

        public static string ApplyTypeSuffixToPropertyName(string propertyName, object propertyValue)
        {
            if (propertyName.Equals("@timestamp"))
            {
                return propertyName;
            }

            if (propertyValue is StructureValue)
            {
                propertyName += "_obj";
                return propertyName;
            }

            if (propertyValue is SequenceValue)
            {
                propertyName += "_seq";
                return propertyName;
            }

            if (propertyValue is DictionaryValue)
            {
                propertyName += "_dic";
                return propertyName;
            }

            var scalarValue = propertyValue as ScalarValue;
            if (scalarValue != null)
            {
                propertyValue = scalarValue.Value;
            }

            if (propertyValue == null)
            {
                // Null, enum, string, char, DateTime and any other unlisted type keep the name
                // unchanged.
                return propertyName;
            }

            if (propertyValue is Enum)
            {
                return propertyName;
            }

            Type propertyType = propertyValue.GetType();
            var propertyTypeCode = Type.GetTypeCode(propertyType);
            // Decimal is grouped with the integer types, so 2.5m gives "_num", not "_real".
            if (propertyTypeCode == TypeCode.Int16
                || propertyTypeCode == TypeCode.Int32
                || propertyTypeCode == TypeCode.Int64
                || propertyTypeCode == TypeCode.UInt16
                || propertyTypeCode == TypeCode.UInt32
                || propertyTypeCode == TypeCode.UInt64
                || propertyTypeCode == TypeCode.Byte
                || propertyTypeCode == TypeCode.SByte
                || propertyTypeCode == TypeCode.Decimal)
            {
                propertyName += "_num";
                return propertyName;
            }

            if (propertyTypeCode == TypeCode.Boolean)
            {
                propertyName += "_bool";
                return propertyName;
            }

            if (propertyTypeCode == TypeCode.Single
                || propertyTypeCode == TypeCode.Double)
            {
                propertyName += "_real";
                return propertyName;
            }

            return propertyName;
        }

        #endregion
    }

    /// <summary>
    /// Wraps a Serilog ILogger so that every write and ForContext call runs with first-chance
    /// interception suppressed. Exceptions raised inside Serilog or its sinks are therefore not
    /// themselves logged as first-chance exceptions.
    /// </summary>
    public class WelsaDexLogger : IDisposable
    {
        /// <summary>
        /// Internal so that Log can chain new configurations and custom loggers onto it. Dispose
        /// swaps it for Logger.None.
        /// </summary>
        internal ILogger innerLogger;

        /// <summary>
        /// Initialize a new WelsaDexLogger that won't log anything.
        /// </summary>
        public WelsaDexLogger()
        {
            // A configuration with no sinks produces a logger that discards every event.
            innerLogger = new LoggerConfiguration().CreateLogger();
        }

        public WelsaDexLogger(LoggerConfiguration loggerConfiguration)
        {
            Errors.AssertNotNull(loggerConfiguration);
            innerLogger = loggerConfiguration.CreateLogger();
        }

        public WelsaDexLogger(ILogger innerLogger)
        {
            // The given logger is stored as-is, without the null assertion the configuration
            // constructor makes.
            this.innerLogger = innerLogger;
        }

        public virtual WelsaDexLogger ForContext(string propertyName, object value, bool destructureObjects = false)
        {
            using (Log.SuppressExceptionIntercept)
            {
                // Returns a new wrapper each time, so the context property applies only to that
                // wrapper, not to the logger it came from.
                return new WelsaDexLogger(innerLogger.ForContext(propertyName, value, destructureObjects));
            }
        }

        /// <summary>
        /// Write a log event not eligible for filtering.
        ///
        /// It's not recommended for use in most application code.
        ///
        /// A log event with the provided level and message template.
        /// </summary>
        /// <param name="logEvent"></param>
        public void Write(LogEvent logEvent)
        {
            using (Log.SuppressExceptionIntercept)
            {
                innerLogger.Write(logEvent);
            }
        }

        /// <summary>
        ///     Write an event to the log.
        /// </summary>
        /// <param name="level">The level of the event.</param>
        /// <param name="messageTemplate">
        ///     A message template describing the event, or format string that can be used if
        ///     formatting arguments are passed.
        /// </param>
        /// <param name="propertyValues">Objects whose properties, or format arguments, are to be captured.</param>
        public virtual void Write(LogEventLevel level, string messageTemplate, params object[] propertyValues)
        {
            using (Log.SuppressExceptionIntercept)
            {
                innerLogger.Write( level, messageTemplate, propertyValues);
            }
        }

        // Writes the exception as the destructured "ex" property, so that its Data dictionary
        // (and with it the correlation id) is captured along with the message.
        // Without a message template, the exception's messages are used, unless the exception
        // has already been logged.
        internal void Write(LogEventLevel level, Exception ex, string messageTemplate, params object[] propertyValues)
        {
            // The level is checked before any message building, so disabled levels cost no
            // exception formatting.
            if (!innerLogger.IsEnabled(level))
            {
                return;
            }
            if (string.IsNullOrEmpty(messageTemplate))
            {
                if (ex == null)
                {
                    return;
                }

                //  Filter out exceptions that we have already logged to avoid duplicates when exceptions are rethrown
                if (ex.Data.Contains("CorrelationId"))
                {
                    return;
                }

                // The exception's messages become the template itself, so any braces in them are
                // parsed as Serilog property placeholders.
                messageTemplate = ex.GetDefaultMessageRecursive(true);
            }

            using (Log.SuppressExceptionIntercept)
            {
                // The exception is attached as the destructured "ex" property, so its properties,
                // including Data, are captured along with the message.
                innerLogger
                    .ForContext("ex", ex, true)
                    .Write(level,
                        messageTemplate,
                        propertyValues);
            }
        }

        public bool IsEnabled(LogEventLevel level)
        {
            return innerLogger.IsEnabled(level);
        }

        public void Verbose(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Verbose, messageTemplate, propertyValues);
        }

        public void Debug(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Debug, messageTemplate, propertyValues);
        }

        public void Information(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Information, messageTemplate, propertyValues);
        }

        public void Warning(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Warning, messageTemplate, propertyValues);
        }

        public void Error(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Error, messageTemplate, propertyValues);
        }

        public void Fatal(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Fatal, messageTemplate, propertyValues);
        }

        // Serilog.ILogger is not IDisposable, only its implementations are, since they need to dispose of sinks.
        public void Dispose()
        {
            (Interlocked.Exchange(ref innerLogger, Serilog.Core.Logger.None) as IDisposable)?.Dispose();
        }
    }

    /// <summary>
    /// Pushes ambient properties onto Serilog's LogContext only while Serilog is enabled. Otherwise
    /// it returns null, which a C# using statement accepts.
    /// </summary>
    public class LogContext
    {
        public static IDisposable PushProperties(params PropertyEnricher[] properties)
        {
            if (!LogInit.SerilogEnabled)
            {
                return null;
            }
            // The pushed properties stay in effect until the returned handle is disposed. They
            // reach events only if the logger configuration enriches from LogContext.
            return Serilog.Context.LogContext.Push(properties);
        }
        
        public static IDisposable PushProperty(string name, object value, bool destructureObjects = false)
        {
            if (!LogInit.SerilogEnabled)
            {
                return null;
            }

            return Serilog.Context.LogContext.PushProperty(name, value, destructureObjects);
        }
    }
}
