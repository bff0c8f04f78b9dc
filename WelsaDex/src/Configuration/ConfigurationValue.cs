namespace WelsaDex.Configuration
{
    /// <summary>
    /// Provides metadata about the setting key name, value and where
    /// that key was found.
    /// </summary>
    public class ConfigurationValue<T>
    {
        /// <summary>
        /// Initializes a new instance of the ConfigurationValue class.
        /// </summary>
        /// <param name="key">Setting key name.</param>
        /// <param name="value">Setting key value.</param>
        /// <param name="resolutionLevel">Level from where the setting key name resolved.</param>
        public ConfigurationValue(string key, T value, ResolutionLevel resolutionLevel)
        {
            // A null value is rejected, so a resolved setting that converts to null throws instead
            // of producing a result.
            Errors.AssertNotNullNorWhiteSpace(key);
            Errors.AssertNotNull(value);

            Key = key;
            Value = value;
            ResolutionLevel = resolutionLevel;
        }

        /// <summary>
        /// Setting key name.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Setting key value.
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Resolution level from where the setting key name resolved.
        /// </summary>
        public ResolutionLevel ResolutionLevel { get; private set; }
    }
}
