namespace WelsaDex.Properties {
    
    
    /// <summary>Overrides of the Base settings for web sites on development machines (IsDev).</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Webdev : global::System.Configuration.ApplicationSettingsBase {
        
        private static Webdev defaultInstance = ((Webdev)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Webdev())));
        
        public static Webdev Default {
            get {
                return defaultInstance;
            }
        }
    }
}
