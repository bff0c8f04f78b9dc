namespace WelsaDex.Properties {
    
    
    /// <summary>Overrides of the Base settings for applications on development machines (IsDev).</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Appdev : global::System.Configuration.ApplicationSettingsBase {
        
        private static Appdev defaultInstance = ((Appdev)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Appdev())));
        
        public static Appdev Default {
            get {
                return defaultInstance;
            }
        }
    }
}
