namespace WelsaDex.Diagnostics
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.Net.NetworkInformation;
    using System.Text.RegularExpressions;
    using Serilog.Core;

    /// <summary>
    /// Provides support for read and logging application startup and application name acquisition.
    /// Must be initialized as early as possible, before LogConfiguration class is created.
    /// </summary>
    public static class LogInit
    {
        /// <summary>
        /// Runs once, before any LogInit member is first used. The binding redirects are registered
        /// before the switches are read.
        /// </summary>
        static LogInit()
        {
            Utils.DynamicBindingRedirect("Serilog", new Version("2.0.0.0"), "24c2f752a8e58a10");
            Utils.DynamicBindingRedirect("Elasticsearch.Net", new Version("6.0.0.0"), "96c599bbe3e70f5d");

            ReadConfiguration();
        }

        /// <summary>
        /// Matches host names ending in "-LT" or "-PC" with optional digits, or starting with
        /// "BT-", ignoring case. "WS-PC", "box-lt42" and "BT-BUILD" match; "PC01" does not.
        /// </summary>
        private static Regex DevMachineNameRegexPattern = new Regex(@".+-(LT|PC)(\d*)$|^BT-.+$", RegexOptions.IgnoreCase);

        // Application configuration values that can be changed in runtime at any point, e.g. after logging initialization,
        // should be kept at configuration managers as usual, with a possibility that some changes will take effect after component restart.

        /// <summary>
        /// Whether Serilog is turned on at all
        /// </summary>
        public static bool SerilogEnabled { get; private set; }

        /// <summary>
        /// This is only the raw switch. The LogShippingEnabled getter also applies the dev-machine
        /// rules, so setting true can still read back false.
        /// </summary>
        private static bool logShippingEnabled = false;

        /// <summary>
        /// Should log shipping should be enabled or not. Log shipping will not be turned on until there is no "devmachine in the district".
        /// </summary>
        public static bool LogShippingEnabled
        {
            get
            {
                // Off gives false. On with EnableLogShippingOnDevMachine gives true. On otherwise
                // gives the opposite of DevMachineDetected.
                if (!logShippingEnabled)
                {
                    // log shipping is switched off
                    return false;
                }

                if (EnableLogShippingOnDevMachine)
                {
                    return true;
                }

                // no log shipping if dev machine is detected
                return !DevMachineDetected;
            }

            set { logShippingEnabled = value; }
        }

        private static bool? devMachineDetected = null;

        public static bool DevMachineDetected
        {
            get
            {
                // The host name is checked once and cached for the life of the process. A rename
                // takes effect only after a restart.
                if (devMachineDetected != null)
                {
                    // already detected
                    return devMachineDetected.Value;
                }

                string hostName = IPGlobalProperties.GetIPGlobalProperties().HostName;

                // An empty or whitespace host name counts as not a dev machine.
                if (!String.IsNullOrWhiteSpace(hostName) && DevMachineNameRegexPattern.IsMatch(hostName))
                {
                    devMachineDetected = true;
                }
                else
                {
                    devMachineDetected = false;
                }

                return devMachineDetected.Value;
            }
        }

        /// <summary>
        /// Whether Logstash will get available log shippers, controlled by switching on keys in LogstashShipping web.config section.
        /// </summary>
        public static bool LogstashShippingEnabled { get; set; }

        /// <summary>
        /// Whether Elasticsearch will get available log shippers, controlled by switching on keys in ElasticsearchShipping web.config section.
        /// </summary>
        public static bool ElasticsearchShippingEnabled { get; set; }

        /// <summary>
        /// Populate some of the event log events of choice to Logstash
        /// </summary>
        public static bool EventLogShippingEnabled { get; private set; }

        /// <summary>
        /// Whether statistics gathering by statistics server is enabled
        /// </summary>
        public static bool StatisticsEnabled { get; private set; }

        /// <summary>
        /// Whether Serilog internal error messages are captured and shipped for debugging purposes.
        /// </summary>
        public static bool SelfLogEnabled { get; private set; }

        /// <summary>
        /// Whether first chance exceptions are logged.
        /// </summary>
        public static bool FirstChanceExceptionInterceptEnabled { get; private set; }

        /// <summary>
        /// Will switch on log shipping on an "ants patrol area" - the developer machine.
        /// It can be used in a test harness, local debugging and therefore otherwise not suitable for real logging.
        /// </summary>
        public static bool EnableLogShippingOnDevMachine { get; set; }

        /// <summary>
        /// The  name of octopus environment for which the instance is running for.
        /// </summary>
        public static string OctopusEnvironmentName { get; private set; }

        /// <summary>
        /// The  name of octopus release channel for which the instance is running for.
        /// </summary>
        public static string OctopusReleaseChannelName { get; private set; }

        private static void ReadConfiguration()
        {
            // Under a test runner the switches are forced and app settings are not read.
            // LogstashShippingEnabled, ElasticsearchShippingEnabled and the Octopus names keep
            // whatever values they already had.
            if (UnitTestDetector.IsInUnitTest)
            {
                //enforce true and clear some overrides
                //since this class is static will not be reloaded again when web.config is changed during the unit test
                SerilogEnabled = true;
                LogShippingEnabled = false;
                EventLogShippingEnabled = false;
                StatisticsEnabled = false;
                SelfLogEnabled = false;
                FirstChanceExceptionInterceptEnabled = false;
                EnableLogShippingOnDevMachine = false;
                return;
            }

            // Each switch falls back to its default unless the setting parses as a boolean.
            SerilogEnabled = ReadConfigurationSwitch("SerilogEnabled", defaultSwitchValue: true);
            LogShippingEnabled = ReadConfigurationSwitch("LogShippingEnabled", defaultSwitchValue: true);
            LogstashShippingEnabled = ReadConfigurationSwitch("LogstashShippingEnabled", defaultSwitchValue: true);
            ElasticsearchShippingEnabled = ReadConfigurationSwitch("ElasticsearchShippingEnabled", defaultSwitchValue: false);
            EventLogShippingEnabled = ReadConfigurationSwitch("EventLogShippingEnabled", defaultSwitchValue: false);
            StatisticsEnabled = ReadConfigurationSwitch("StatisticsEnabled", defaultSwitchValue: true);
            SelfLogEnabled = ReadConfigurationSwitch("SelfLogEnabled", defaultSwitchValue: true);
            FirstChanceExceptionInterceptEnabled = ReadConfigurationSwitch("FirstChanceExceptionInterceptEnabled", defaultSwitchValue: true);
            EnableLogShippingOnDevMachine = ReadConfigurationSwitch("EnableLogShippingOnDevMachine", defaultSwitchValue: false);

            // Null when the setting is absent.
            OctopusEnvironmentName = ConfigurationManager.AppSettings["Octopus.Environment.Name"];
            OctopusReleaseChannelName = ConfigurationManager.AppSettings["Octopus.Release.Channel.Name"];
        }

        /// <summary>
        /// Initializes WelsaDex diagnostics logging.
        /// </summary>
        /// <param name="loggingEnabled"></param>
        public static void Start(bool loggingEnabled = true)
        {
            if (loggingEnabled)
            {
                // Log configuration is initialized lazily on first use, so application boot time does not suffer.
                ReadConfiguration();

                // inform Serilog can be initialized
                Log.ForContext("eventType", "LifeEvent_LogStart")
                    .Information("LogInit.Start(): Log started in process {processName} ({ProcessId}) on {MachineName}", Process.GetCurrentProcess().ProcessName, Process.GetCurrentProcess().Id, Environment.MachineName);
            }
            else
            {
                // officially turn off logging
                DisableSerilog();
            }
        }

        private static bool ReadConfigurationSwitch(string appSettingName, bool defaultSwitchValue)
        {
            bool enabled;
            // bool.TryParse accepts "true" or "false" in any case, with surrounding whitespace.
            // "1", "yes" or a missing key give defaultSwitchValue.
            if (!bool.TryParse(ConfigurationManager.AppSettings[appSettingName], out enabled))
            {
                // setting not found or value not valid, use default
                return defaultSwitchValue;
            }
            return enabled;
        }

        /// <summary>
        /// Shuts down all major logging functions.
        /// </summary>
        public static void DisableSerilog()
        {
            // EnableLogShippingOnDevMachine and the Logstash and Elasticsearch switches are left
            // untouched. With LogShippingEnabled false, the dev-machine override no longer has any
            // effect.
            SerilogEnabled = false;
            LogShippingEnabled = false;
            EventLogShippingEnabled = false;
            StatisticsEnabled = false;
            SelfLogEnabled = false;
            FirstChanceExceptionInterceptEnabled = false;
        }

        /// <summary>
        /// Logs a message to windows event log, with "Application" sourec
        /// </summary>
        /// <param name="message">String Message to log</param>
        /// <param name="source">source that will be shown in event log, e.g. typically is "Application" source</param>
        /// <param name="eventID">event id of the entry, 0 by default</param>
        /// <param name="eventType">Can be info, error or warning</param>
        public static void LogToWindows(string message, string source = "Application", int eventID = 0, EventLogEntryType eventType = EventLogEntryType.Information)
        {
            // WriteEntry fails when the source is not registered and cannot be created by this
            // process. Such failures are caught here and do not reach the caller.
            try
            {
                System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog();
                eventLog.Log = "Application";
                eventLog.Source = source;

                eventLog.WriteEntry(message, eventType, eventID);
            }
            catch (Exception exception)
            {
                // not important, just log it
                exception.LogError("Logging to Windows failed.");
            }
        }
    }
}
