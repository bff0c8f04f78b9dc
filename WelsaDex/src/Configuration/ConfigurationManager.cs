using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Security;
using WelsaDex.Diagnostics;
using WelsaDex.Properties;

namespace WelsaDex.Configuration
{
    /// <summary>
    /// A collection of methods to manage .NET config files.
    /// </summary>
    public static class ConfigurationManager
    {
        /// <summary>
        /// A source returning exactly this marker is treated as unset, so resolution falls through
        /// to the next level instead of using the marker as the value.
        /// </summary>
        private const string CONTINUE_RESOLVING_SLUG = "{{CONTINUE_RESOLVING}}";

        /// <summary>
        /// Reads a setting value (usually in your App.Config or Web.Config file) and returns it as a ConfigurationValue object,
        /// including the value, the metadata of where it was found, etc.
        /// </summary>
        /// <typeparam name="T">The value type of the setting.</typeparam>
        /// <param name="key">The setting key name.</param>
        /// <param name="throwIfNotFound">Should Read throw if the specified setting key is not found?</param>
        /// <param name="readFromSettings">Should Read attempt to read the setting from the WelsaDexSettings collection?</param>
        /// <returns> A ConfigurationValue object, including the value, the metadata of where it was found, etc. </returns>
        public static ConfigurationValue<T> Read<T>(string key, ConfigurationManagerContext context = null, bool throwIfNotFound = true, bool readFromSettings = true)
            where T : IConvertible
        {
            // Throws before any lookup, so a null or blank key never reaches the environment or
            // config readers.
            Errors.AssertNotNullNorWhiteSpace(key, $"{nameof(key)} should not be null nor whitespace.");

            string value;

            // Order is environment, then appSettings, then settings classes; the first non-empty
            // value wins, so an environment variable overrides any config file.
            value = RetrieveValueFromEnvironment(key);
            // The environment check rejects empty strings, while the later levels only reject
            // null, so an empty appSetting is returned as an empty value.
            if (!string.IsNullOrEmpty(value) && CONTINUE_RESOLVING_SLUG != value) return BuildValue<T>(key, value, ResolutionLevel.Environment);

            value = RetrieveValueFromConfiguration(key, context);
            if (!Utils.IsNull(value) && CONTINUE_RESOLVING_SLUG != value) return BuildValue<T>(key, value, ResolutionLevel.Configuration);

            if (readFromSettings)
            {
                var rawValue = RetrieveValueFromSettings(key, context);
                if (!Utils.IsNull(rawValue) && CONTINUE_RESOLVING_SLUG != rawValue.ToString())
                {
                    return BuildValue<T>(key, rawValue, ResolutionLevel.Settings);
                }
            }

            // Critical keys are matched case-insensitively, and a missing one kills the process
            // instead of throwing, so callers can't catch and carry on without it.
            if (criticalKeyNames.Any(criticalKeyName => string.Compare(criticalKeyName, key, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                var usedSettings = WelsaDex.Properties.Base.Default;
                Log.ForContext("usedSettings", usedSettings, true)
                    .ForContext("settingsType", usedSettings.GetType(), true)
                    .Fatal("Application setting {key} not found in Read<T>. Terminating process.", key);
                // Also written to the Windows Application event log, because the process is killed
                // right after and buffered Serilog output may never be flushed.
                LogInit.LogToWindows($"Application setting {key} not found in Read<T>. Terminating process.", eventType: EventLogEntryType.Error);
                Process.GetCurrentProcess().Kill();
            }

            // Throws when throwIfNotFound is true; otherwise null is returned and ReadOrDefault
            // supplies the fallback.
            Errors.Assert(!throwIfNotFound, string.Format(CultureInfo.InvariantCulture, "The key '{0}' was not found.", key));
            return null;
        }

        /// <summary>
        /// Reads a setting value (usually in your App.Config or Web.Config file) and returns it as a ConfigurationValue object, including the value,
        /// the metadata of where it was found, etc. If not found it returns a default value.
        /// </summary>
        /// <typeparam name="T">The value type of the setting.</typeparam>
        /// <param name="key">The setting key name.</param>
        /// <param name="defaultValue">Value that will be returned if the configuration setting is not specified.</param>
        /// <returns> A ConfigurationValue object, including the value, the metadata of where it was found, etc. </returns>
        public static ConfigurationValue<T> ReadOrDefault<T>(string key, ConfigurationManagerContext context = null, T defaultValue = default(T))
            where T : IConvertible
        {
            var result = Read<T>(key, context, throwIfNotFound: false);
            // The default still goes through BuildValue, so a string default containing [NAME] is
            // expanded from the environment and converted like a found value.
            if (result == null) result = BuildValue<T>(key, defaultValue, ResolutionLevel.Default);

            return result;
        }

        /// <summary>
        /// Create a configuration context object used to determine properly which configuration to read settings from.
        /// </summary>
        /// <returns>A configuration context object.</returns>
        public static ConfigurationManagerContext Context()
        {
            // A fresh context with no configuration or settings behaves like passing null: the
            // default appSettings and settings classes are used.
            return new ConfigurationManagerContext();
        }

        /// <summary>
        /// Adds or updates the App.config appSetting with the key and value specified
        /// </summary>
        /// <param name="key">App.Config key name</param>
        /// <param name="value">App.Config value to set</param>
        public static void AddUpdateAppSettings(string key, string value)
        {
            try
            {
                Errors.AssertNotNull(key);
                Errors.AssertNotNull(value);

                // Writes the executable's own config file; the change is refreshed into this
                // process's cached appSettings only after Save.
                var configFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var configSetting = configFile.AppSettings.Settings;

                //Check to see if this setting already exists
                var newKey = configSetting[key];
                if (Utils.IsNull(newKey))
                {
                    //If it does not exist, add it
                    configSetting.Add(key, value);
                }
                else
                {
                    //If it does exist, update it
                    configSetting[key].Value = value;
                }

                //Save the configuration file
                configFile.Save(ConfigurationSaveMode.Modified);

                //Refresh the appsettings since we modified
                System.Configuration.ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException ce)
            {
                // Config write failures are rewrapped as ArgumentException, so callers must catch
                // that type, not ConfigurationErrorsException.
                throw new ArgumentException("Error writing app settings", ce);
            }
        }

        /// <summary>
        /// Replaces only the first [NAME] token in a string with the environment variable NAME.
        /// Example: "Server=[DBHOST];" with DBHOST=db1 gives "Server=db1;". Non-strings pass
        /// through unchanged.
        /// </summary>
        private static object Slug(object value)
        {
            if (null == value) return null;

            var strValue = value as string;
            if (Utils.IsNull(strValue)) return value;

            var firstBracketPos = strValue.IndexOf('[');
            // Looks for ']' only after the first '[', so "a]b[c" has no token and is returned as
            // is.
            var lastBracketPos = 0 > firstBracketPos ? -1 : strValue.IndexOf(']', firstBracketPos);

            //  if we find brackets, we try slugging them:
            if (0 <= firstBracketPos && 0 <= lastBracketPos)
            {
                var slug = strValue.Substring(firstBracketPos, lastBracketPos - firstBracketPos + 1);
                var envValue = RetrieveValueFromEnvironment(slug.Substring(1, slug.Length - 2));
                // A token whose variable is unset or empty throws instead of leaving the bracket
                // text in the value.
                Errors.AssertNotNullNorEmpty(envValue, string.Format(CultureInfo.InvariantCulture, "The environment variable '{0}' was not found.", slug));

                // Replace swaps every occurrence of that same token, but a second, different token
                // is left unexpanded.
                return strValue.Replace(slug, envValue);
            }

            return value;
        }

        /// <summary>
        /// Retrieve an environment variable value.
        /// </summary>
        private static string RetrieveValueFromEnvironment(string key)
        {
            string value;
            try
            {
                //  first try getting our local email address, as it can't be set via environment var
                if (key == "[EMAILADDRESS]" || key == "EMAILADDRESS")
                {
                    value = IdentityManager.GetLoggedInUserEmailAddress();
                    if (value != null) return value;
                }

                //  then try User scope, then Process
                value = Utils.SafeToStringNeutral(Environment.GetEnvironmentVariable(key, EnvironmentVariableTarget.User));
                if (string.IsNullOrEmpty(value)) value = Utils.SafeToStringNeutral(Environment.GetEnvironmentVariable(key));
            }
            catch (SecurityException)
            {
                //  skip and continue resolving
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Search the AppSettings collection within App.Config or Web.Config.
        /// </summary>
        private static string RetrieveValueFromConfiguration(string key, ConfigurationManagerContext context = null)
        {
            // Without a context configuration, the process's cached appSettings are read; with
            // one, only that configuration object is searched.
            if (Utils.IsNull(context) || Utils.IsNull(context.Configuration)) return System.Configuration.ConfigurationManager.AppSettings[key];
            var settingValue = context.Configuration.AppSettings.Settings[key];

            return Utils.IsNull(settingValue) ? null : settingValue.Value;
        }

        /// <summary>
        /// Search the Settings collection (usually WelsaDexSettings) within App.Config or Web.Config.
        /// </summary>
        private static object RetrieveValueFromSettings(string key, ConfigurationManagerContext context = null)
        {
            object rawValue = null;

            //  IsDev itself is never read from the overriding settings
            if ("IsDev" != key)
            {
                // Use the custom user context
                var overridingSettings = SelectOverridingSettings(context);
                // Properties[key] is checked first because indexing settings with an undefined
                // name throws.
                if (!Utils.IsNull(overridingSettings) && !Utils.IsNull(overridingSettings.Properties[key]))
                {
                    rawValue = overridingSettings[key];
                }
            }

            //  if we didn't find it in the overridings, first look at our default:
            if (Utils.IsNull(rawValue))
            {
                ApplicationSettingsBase definedSettings;
                ApplicationSettingsBase welsaDexSettings = null;

                // A context with its own settings searches only those; the base and library
                // defaults are used only when no context settings are given.
                if (Utils.IsNull(context) || Utils.IsNull(context.Settings))
                {
                    definedSettings = WelsaDex.Properties.Base.Default;
                    if (!Utils.IsNull(definedSettings.Properties[key]))
                        rawValue = definedSettings[key];

                    //  if we still didn't find it, look into what WelsaDex library defines as well:
                    if (Utils.IsNull(rawValue))
                    {
                        welsaDexSettings = GetBaseWelsaDexSettings();
                        if (welsaDexSettings != null && !Utils.IsNull(welsaDexSettings.Properties[key]))
                            rawValue = welsaDexSettings[key];
                    }
                }
                else
                {
                    definedSettings = context.Settings;
                    if (!Utils.IsNull(definedSettings.Properties[key]))
                        rawValue = definedSettings[key];
                }

                // Same critical-key kill as in Read, but here it fires even when readFromSettings
                // callers might have had an environment value missing, since this level is the
                // last real source.
                if (Utils.IsNull(rawValue) && criticalKeyNames.Any(criticalKeyName => string.Compare(criticalKeyName, key, StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    Log.ForContext("usedSettings", definedSettings, true)
                        .ForContext("settingsType", definedSettings.GetType(), true)
                        .ForContext("welsaDexSettings", welsaDexSettings, true)
                        .Fatal("Application setting {key} not found in RetrieveValueFromSettings. Terminating process.", key);
                    LogInit.LogToWindows($"Application setting {key} not found in RetrieveValueFromSettings. Terminating process.", eventType: EventLogEntryType.Error);
                    Process.GetCurrentProcess().Kill();
                }
            }

            return rawValue;
        }

        /// <summary>
        /// Convert a string setting value to another object data type specified.
        /// </summary>
        private static T Convert<T>(object value)
            where T : IConvertible
        {
            // Uses the invariant culture, so "1.5" parses as a decimal number on any machine
            // locale.
            return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Handle conversion and value slugging into a ConfigurationValue object.
        /// </summary>
        private static ConfigurationValue<T> BuildValue<T>(string key, object value, ResolutionLevel resolutionLevel)
            where T : IConvertible
        {
            // Expansion runs before conversion, so only string values can contain tokens.
            var typedValue = Convert<T>(Slug(value));
            return new ConfigurationValue<T>(key, typedValue, resolutionLevel);
        }

        /// <summary>
        /// Internal property used to determine if IsDev configuration section
        /// should come from Web.Config or App.Config.
        /// </summary>
        private static bool IsWebConfig(ConfigurationManagerContext context = null)
        {
            string configurationFile;

            if (Utils.IsNull(context) || Utils.IsNull(context.Configuration))
            {
                configurationFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            }
            else
            {
                configurationFile = context.Configuration.FilePath;
            }
            
            // Takes the bare file name after the last '\\' or, failing that, '/', so only the
            // name, not the folder, decides web versus app config.
            var index = configurationFile.LastIndexOf("\\", StringComparison.InvariantCulture);
            if (-1 == index) index = configurationFile.LastIndexOf("/", StringComparison.InvariantCulture);

            configurationFile = -1 == index ? configurationFile : configurationFile.Substring(index + 1);
            // Any file name starting with "web", in any case, counts as a web config.
            return configurationFile.ToLower(CultureInfo.InvariantCulture).StartsWith("web");
        }

        private static ApplicationSettingsBase SelectOverridingSettings(ConfigurationManagerContext context = null)
        {
            // A non-null context returns its Settings even when that is null; IsDev is then never
            // read.
            if (!Utils.IsNull(context)) return context.Settings;

            //  Is this a dev configuration?
            var isDev = Read<bool>("IsDev").Value;
            if (IsWebConfig(context))
                return isDev ? (ApplicationSettingsBase)Webdev.Default : WelsaDex.Properties.Web.Default;
            
            return isDev ? (ApplicationSettingsBase)Appdev.Default : App.Default;
        }

        private static readonly string[] criticalKeyNames = new[] {
            "SqlMaxRetries", "Version", "SqlBulkInsertPath", "MaxWatermarkLength"
        };

        //  tries to find the BaseWelsaDex settings object since it's from a distinct library (to avoid circular references):
        private static ApplicationSettingsBase GetBaseWelsaDexSettings()
        {
            // Loaded by assembly-qualified name at runtime; returns null when the Common assembly
            // isn't loadable, and callers skip the library defaults.
            var welsaDexSettingsType = Type.GetType("WelsaDex.Properties.BaseWelsaDex,Common");
            if (null == welsaDexSettingsType) return null;

            return welsaDexSettingsType.GetProperty("Default").GetValue(null) as ApplicationSettingsBase;
        }

        /// <summary>
        /// Base properties come first, then library ones; names defined in both appear twice.
        /// </summary>
        public static SettingsProperty[] AllProperties()
        {
            var result = new List<SettingsProperty>();

            foreach (var baseProperty in Base.Default.Properties)
            {
                result.Add((SettingsProperty)baseProperty);
            }

            var welsaDexSettings = GetBaseWelsaDexSettings();
            if (!Utils.IsNull(welsaDexSettings))
            {
                result.AddRange(welsaDexSettings.Properties.Cast<SettingsProperty>());
            }

            return result.ToArray();
        }
    }
}
