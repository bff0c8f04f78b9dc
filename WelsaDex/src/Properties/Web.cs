/*
 * Gives one shared, thread-synchronized Web settings object through Default; the class declares no
 * setting properties.
 */
namespace WelsaDex.Properties {
    
    
    /// <summary>Overrides of the Base settings for web sites.</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Web : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once, on first use of the class.
        /// </summary>
        private static Web defaultInstance = ((Web)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Web())));
        
        public static Web Default {
            get {
                return defaultInstance;
            }
        }
    }
}
