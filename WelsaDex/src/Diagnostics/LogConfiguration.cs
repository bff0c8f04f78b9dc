using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using System.Diagnostics;
using System.Net.NetworkInformation;

// ReSharper disable once CheckNamespace
namespace WelsaDex.Diagnostics
{
    using System.Security.Cryptography;
    using WelsaDex.Properties;
    using Configuration;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Main configuration class for logging. Only contains public methods necessary to configure logging outside of this assembly. Singleton.
    /// </summary>
    public class LogConfiguration
    {
        /// <summary>
        /// Set once under syncObj, so the global setup in GlobalInitialization runs at most once
        /// for this instance, no matter how often DefaultLogConfiguration is read.
        /// </summary>
        private bool globalInitializationDone;
        private string externalIPAddress;
        internal string applicationName;
        private string domainName;
        private string logRootFolder;
        private string currentLogFolder;
        internal string siteName;
        private string baseTempFilePath;

        /// <summary>
        /// log extension (not null when BTLog.dll is present in the process)
        /// </summary>
        public ILogExtension LogExtensionInstance { get; private set; }

        /// <summary>
        /// The application name in the log file. 
        /// Usage is ApplicationName = LogConfiguration.ApplicationName; after log configuration object is initiated. Beware of async !!!
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                // Reading this creates the singleton if needed. applicationName stays null until
                // DefaultLogConfiguration has been read once. After that it holds the process
                // name, or the site name when the extension supplies one.
                return Instance.applicationName;
            }
        }

        /// <summary>
        /// Serilog does take this much text
        /// </summary>
        public const int SerilogStringLengthLimit = 5000;

        /// <summary>
        /// Max number of elements in enumerable serilog serializes.
        /// </summary>
        public const int MAXIMUM_NUMBER_OF_COLLECTION_ELEMENTS_TO_DESTRUCTURE = 15;

        /// <summary>
        /// Max recursion depth when serelog traverses object graph.
        /// </summary>
        public const int MAXIMUM_DEPTH_TO_DESTRUCTURE = 5;

        private object syncObj = new object();

        /// <summary>
        /// Hidden private constructor, this class is a Singleton
        /// </summary>
        private LogConfiguration()
        {
        }

        /// <summary>
        /// Lazy&lt;T&gt; defaults to thread-safe execution and publication, so only one
        /// LogConfiguration is ever constructed.
        /// </summary>
        private static readonly Lazy<LogConfiguration> LazyInstance = new Lazy<LogConfiguration>(() => new LogConfiguration());

        /// <summary>
        /// Lazy singleton instance of this class.
        /// </summary>
        public static LogConfiguration Instance
        {
            get { return LazyInstance.Value; }
        }

        private void GlobalInitialization()
        {
            // Only the check-and-set of the flag is locked. The rest runs outside the lock, so a
            // second caller returns at once even while the first caller is still initializing.
            lock (syncObj)
            {
                if (globalInitializationDone)
                {
                    return;
                }

                globalInitializationDone = true;
            }

            if (ServicePointManager.DefaultConnectionLimit < 1000)
            {
                // Prevent default HTTP connection limit of 2 from interfering with HTTP based log shipping.
                ServicePointManager.DefaultConnectionLimit = 1000; // Allow for a reasonable number of concurrent connections.
            }

            // Try to find BTLog.dll
            try
            {
                // dynamically instantiate LogExtension class if it is present in process - must use one step class instantiation because BTLog class itself is the extension, contrary to usual way of calling static methods with activator
                this.LogExtensionInstance = Activator.CreateInstance("BTLog", "WelsaDex.Diagnostics.LogExtension").Unwrap() as ILogExtension;
                // This line is also reached when the created object is not an ILogExtension; in
                // that case LogExtensionInstance stays null.
                LogInit.LogToWindows("WelsaDex logging framework found and initialized BTLog extension for " + Process.GetCurrentProcess().ProcessName, eventID: 7777);
            }
            catch (Exception e)
            {
                // A missing assembly lands here. LogExtensionInstance then stays null, which
                // disables web enrichment below and event log shipping in WindowsEventLogWatcher.
                LogInit.LogToWindows("Failed to instantiate BTLog. " + e);
            }

            // The external address is only looked up when shipping can happen. Otherwise
            // externalIPAddress stays null and the "externalIPAddress" property is never added.
            if (!LogInit.DevMachineDetected && LogInit.LogShippingEnabled)
            {
                this.externalIPAddress = ExternalIPFinder.TryToFindIPAddressExternal();
            }

            // Subscribe reads LogExtensionInstance, so it must run after the BTLog lookup above.
            WindowsEventLogWatcher.Instance.Subscribe();

            if (LogInit.FirstChanceExceptionInterceptEnabled)
            {
                FirstChanceExceptionEventHandler.Init();
            }

            // Both handlers insert themselves ahead of handlers that are already registered, so
            // they run first.
            LastChanceExceptionEventHandler.Init();

            ProcessExitEventHandler.Init();
        }

        public string CurrentLogFolder
        {
            get
            {
                return this.currentLogFolder;
            }
        }

        /// <summary>
        /// Configures logging with the right enrichment and sinks.
        /// </summary>
        public LoggerConfiguration DefaultLogConfiguration
        {
            get
            {
                // With Serilog switched off, an empty configuration is returned: no enrichers, no
                // sinks, and none of the global handlers are installed.
                if (!LogInit.SerilogEnabled)
                {
                    return new LoggerConfiguration();
                }

                // Global, one-time initialization of logging and logging shipping.
                this.GlobalInitialization();

                // Enrich log environment
                LoggerConfiguration loggerConfiguration = new LoggerConfiguration();

                // Limits on destructured values: strings are cut at 5000 characters, collections
                // at 15 elements, and object graphs at depth 5.
                loggerConfiguration.Destructure.ToMaximumStringLength(SerilogStringLengthLimit)
                    .Destructure.ToMaximumCollectionCount(
                        MAXIMUM_NUMBER_OF_COLLECTION_ELEMENTS_TO_DESTRUCTURE)
                    .Destructure.ToMaximumDepth(MAXIMUM_DEPTH_TO_DESTRUCTURE)
                    .Enrich.FromLogContext()
                    .Enrich
                    .WithThreadId()
                    .Enrich
                    .WithProcessId()
                    .Enrich.With(new ThreadEnricher(), new CodeEnricher(), new OctopusEnricher(), new BranchEnricher(), new EnvironmentTypeEnricher());

                // Enrich with fixed properties

                // Helps correlate messages with code versions.
                loggerConfiguration.Enrich.WithProperty("buildVersion", BuildVersionUtils.BuildVersion);

                // Enrich with my environment properties.
                this.domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                if (!String.IsNullOrEmpty(this.domainName))
                {
                    loggerConfiguration.Enrich.WithProperty("domain", this.domainName);
                }
                // These event log entries are written every time this property is read, not only
                // the first time.
                LogInit.LogToWindows("WelsaDex logging framework initialized domain for " + Process.GetCurrentProcess().ProcessName);

                // first IPv4 address of this host
                IPAddress myIP = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork);

                if (myIP != null)
                {
                    loggerConfiguration.Enrich.WithProperty("ipAddress", myIP);
                }
                LogInit.LogToWindows("WelsaDex logging framework initialized ipAddress for " + Process.GetCurrentProcess().ProcessName);

                if (!String.IsNullOrEmpty(this.externalIPAddress))
                {
                    loggerConfiguration.Enrich.WithProperty("externalIPAddress", this.externalIPAddress);
                }

                string processName = Process.GetCurrentProcess().ProcessName;

                if (!String.IsNullOrEmpty(processName))
                {
                    // The process name is used first and may be replaced by the site name below.
                    // For example, process "w3wp" serving site "Shop" gives processName "w3wp" and
                    // application "Shop".
                    this.applicationName = processName;
                    loggerConfiguration.Enrich.WithProperty("processName", processName);
                }

                // try to override application name with web site name
                if (this.LogExtensionInstance != null)
                {
                    this.siteName = this.LogExtensionInstance.ConfigureWebEnrichment(loggerConfiguration);
                    if (!String.IsNullOrEmpty(this.siteName))
                    {
                        this.applicationName = this.siteName;
                    }
                }

                // To avoid deadlock problems caused by dependency injection (using "using WelsaDex.Configuration"),  "var readResult = ConfigurationManager.Read<string>("ApplicationName")" is supposed to be used
                // after the constructor of LogConfiguration class is finished and applicationName object is created. After that, usage is LogConfiguration.ApplicationName
                if (!String.IsNullOrEmpty(this.applicationName))
                {
                    // BaseTempFilePath caches a value derived from applicationName, so it must not
                    // be read before this point if the site name is to be used.
                    loggerConfiguration.Enrich.WithProperty("application", this.applicationName);
                }

                string userName = Environment.UserName;

                if (!String.IsNullOrEmpty(userName))
                {
                    loggerConfiguration.Enrich.WithProperty("userName", userName);
                }

                string userDomainName = Environment.UserDomainName;

                if (!String.IsNullOrEmpty(userDomainName))
                {
                    loggerConfiguration.Enrich.WithProperty("userDomainName", userDomainName);
                }

                string machineName = Environment.MachineName;

                if (!String.IsNullOrEmpty(machineName))
                {
                    loggerConfiguration.Enrich.WithProperty("machineName", machineName);
                }

                return loggerConfiguration;
            }
        }

        internal void AddLocalFileLogToConfiguration(LoggerConfiguration loggerConfiguration, LogEventLevel restrictedToMinimumLevel)
        {
            try
            {
                this.logRootFolder = Path.Combine(Path.GetDirectoryName(this.BaseTempFilePath), "logs");
                string loggingFileName = Path.GetFileNameWithoutExtension(this.BaseTempFilePath);
                this.currentLogFolder = Path.Combine(this.logRootFolder, loggingFileName);

                // File size and retained file count come from application settings. Events below
                // restrictedToMinimumLevel are not written to the file.
                loggerConfiguration.WriteTo.File(Path.Combine(this.currentLogFolder, loggingFileName + "-.log"), restrictedToMinimumLevel, outputTemplate: "{Timestamp} [{ContextId}] <{ProcessId}:{ThreadId}:{threadName}> {Level}: {Message}{NewLine}{Properties:j}{NewLine}", formatProvider: null, fileSizeLimitBytes: Properties.Base.Default.LogFileSizeLimitBytes, rollOnFileSizeLimit: true, rollingInterval: RollingInterval.Day, retainedFileCountLimit: Properties.Base.Default.LogRetainedFileCountLimit);
            }
            catch (Exception e)
            {
                // Any failure here leaves the configuration without a file sink. The only record
                // of it is a Windows event log entry.
                LogInit.LogToWindows(e.ToString());
            }
        }

        /// <summary>
        /// Base file path used for logging.
        /// </summary>
        public string BaseTempFilePath
        {
            get
            {
                // Computed once and then cached. Later changes to applicationName, such as a site
                // name set afterwards, no longer affect the path.
                if (!Utils.IsNull(this.baseTempFilePath))
                {
                    return this.baseTempFilePath;
                }

                string companyName = "WelsaDex";

                // use the website name if it exists, otherwise the application name
                string applicationName = this.applicationName ?? "WelsaDex";


                string appDomainFriendlyName = AppDomain.CurrentDomain.FriendlyName;

                // if we are in a secondary app domain we want the app domain friendly name
                if (!AppDomain.CurrentDomain.IsDefaultAppDomain() && this.applicationName == Process.GetCurrentProcess().ProcessName && !string.IsNullOrWhiteSpace(appDomainFriendlyName))
                {
                    // Invalid file name characters become "_", e.g. "App:Domain" becomes
                    // "App_Domain". This applies only in a non-default AppDomain and only while
                    // applicationName still equals the process name.
                    applicationName = string.Join("_", appDomainFriendlyName.Split(Path.GetInvalidFileNameChars()));
                }

                // A configured custom folder takes precedence. The result is
                // "<custom>\<applicationName>", with no company folder in between.
                var customLogFolderSetting = ConfigurationManager.Read<string>("CustomDestinationDirectoryPathForSerilog", null, false, true);
                if (!Utils.IsNull(customLogFolderSetting) && !string.IsNullOrEmpty(customLogFolderSetting.Value))
                {
                    this.baseTempFilePath = Path.Combine(customLogFolderSetting.Value, applicationName);
                    return this.baseTempFilePath;
                }

                string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                if (string.IsNullOrEmpty(localAppData))
                {
                    // fallback to case where local app data is null, otherwise Path.Combine will throw a ArgumentNullException.
                    localAppData = "c:\\Users\\Default\\AppData\\Local";
                }
                
                string companyRootFolder = Path.Combine(localAppData, companyName);
                this.baseTempFilePath = Path.Combine(companyRootFolder, applicationName);

                return this.baseTempFilePath;

            }
        }
    }
}
