/*
 * Provides one shared App settings object through Default; the class declares no setting
 * properties of its own.
 */
namespace WelsaDex.Properties {
    
    
    /// <summary>Overrides of the Base settings for applications.</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class App : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized lets several threads use this one instance.
        /// </summary>
        private static App defaultInstance = ((App)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new App())));
        
        public static App Default {
            get {
                return defaultInstance;
            }
        }
    }
}
