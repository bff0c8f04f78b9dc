using System;
using System.Configuration;

namespace WelsaDex.Configuration
{
    /// <summary>
    /// Fluent holder for an explicit configuration and settings object, letting callers read from
    /// something other than the process defaults.
    /// </summary>
    public class ConfigurationManagerContext
    {
        /// <summary>
        /// Set the current configuration used to fetch settings.
        /// </summary>
        public ConfigurationManagerContext SetConfiguration(System.Configuration.Configuration configuration)
        {
            // Returns this so SetConfiguration and SetSetting can be chained after Context().
            this.configuration = configuration;
            return this;
        }

        private System.Configuration.Configuration configuration = null;

        /// <summary>
        /// The current configuration used to fetch settings.
        /// </summary>
        public System.Configuration.Configuration Configuration
        {
            get { return this.configuration; }
        }

        /// <summary>
        /// Set a configuration settings.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public ConfigurationManagerContext SetSetting(ApplicationSettingsBase settings)
        {
            // Setting this also turns off the IsDev-based override selection and the base library
            // fallbacks for this context.
            this.settings = settings;
            return this;
        }

        private ApplicationSettingsBase settings = null;

        /// <summary>
        /// Returns the current settings.
        /// </summary>
        public ApplicationSettingsBase Settings
        {
            get { return this.settings; }
        }

        /// <summary>
        /// Reads a setting value (usually in your App.Config or Web.Config file) and returns it as a ConfigurationValue object,
        /// including the value, the metadata of where it was found, etc.
        /// </summary>
        /// <typeparam name="T">The value type of the setting.</typeparam>
        /// <param name="key">The setting key name.</param>
        /// <returns> A ConfigurationValue object, including the value, the metadata of where it was found, etc. </returns>
        public ConfigurationValue<T> Read<T>(string key)
            where T : IConvertible
        {
            // Always throws on a missing key, unlike the static overload where throwIfNotFound can
            // be false.
            return WelsaDex.Configuration.ConfigurationManager.Read<T>(key, this);
        }

        /// <summary>
        /// Reads a setting value (usually in your App.Config or Web.Config file) and returns it as a ConfigurationValue object, including the value,
        /// the metadata of where it was found, etc. If not found it returns a default value.
        /// </summary>
        /// <typeparam name="T">The value type of the setting.</typeparam>
        /// <param name="key">The setting key name.</param>
        /// <param name="defaultValue">Value that will be returned if the configuration setting is not specified.</param>
        /// <returns> A ConfigurationValue object, including the value, the metadata of where it was found, etc. </returns>
        public ConfigurationValue<T> ReadOrDefault<T>(string key, T defaultValue = default(T))
            where T : IConvertible
        {
            // The default is used only when no level resolves the key.
            return WelsaDex.Configuration.ConfigurationManager.ReadOrDefault<T>(key, this, defaultValue);
        }
    }
}
