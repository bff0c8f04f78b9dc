/*
 * Declares application-scoped settings read through the shared Base.Default instance: a
 * development flag, two log file limits, two other numbers, an account address, and two groups of
 * service URLs with one per environment suffix. Each getter looks up its value by name through the
 * ApplicationSettingsBase indexer and casts it to the declared type. When nothing is configured,
 * the DefaultSettingValue text is converted to that type. No property has a setter, so callers can
 * only read these values.
 */
namespace WelsaDex.Properties {
    
    
    /// <summary>Settings shared by every application; an environment variable of the same name overrides each one.</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Base : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once, when the class is first used; Synchronized wraps it so that several
        /// threads may use the same instance.
        /// </summary>
        private static Base defaultInstance = ((Base)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Base())));
        
        /// <summary>
        /// Every caller gets this one instance, so all of them read the same loaded values.
        /// </summary>
        public static Base Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Off by default; when nothing is configured, the text "False" is parsed into the bool.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDev {
            get {
                // The key must equal the property name, or the indexer throws
                // SettingsPropertyNotFoundException. The cast unboxes, so it must match the
                // setting's declared type exactly.
                return ((bool)(this["IsDev"]));
            }
        }

        /// <summary>
        /// 1073741824 is 1024 × 1024 × 1024, so the default limit is 1 GiB per log file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1073741824")]
        public long LogFileSizeLimitBytes {
            get {
                // Unboxed as long, the declared type of this setting; casting the boxed value
                // straight to int would throw InvalidCastException.
                return ((long)(this["LogFileSizeLimitBytes"]));
            }
        }

        /// <summary>
        /// A count of files, not a size; it defaults to 31.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("31")]
        public int LogRetainedFileCountLimit {
            get {
                return ((int)(this["LogRetainedFileCountLimit"]));
            }
        }

        /// <summary>
        /// Defaults to 60000. It is held as an int, so a configured value above 2,147,483,647
        /// cannot be stored.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        public int ApiAccessDisabledDuration {
            get {
                return ((int)(this["ApiAccessDisabledDuration"]));
            }
        }

        /// <summary>
        /// The default 10485760 is 10 × 1024 × 1024. This setting is also an int, so it is capped
        /// at 2,147,483,647.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10485760")]
        public int MaxImportFileAllowed {
            get {
                return ((int)(this["MaxImportFileAllowed"]));
            }
        }

        /// <summary>
        /// String settings need only a reference cast, which cannot fail when the stored value is a
        /// string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("service-account@example.com")]
        public string GoogleOauth2AccountEmailAddress {
            get {
                return ((string)(this["GoogleOauth2AccountEmailAddress"]));
            }
        }

        /// <summary>
        /// First of eleven ManagementServiceUrl settings, one per environment suffix. All eleven
        /// share the same default, so only configuration tells them apart.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlBT {
            get {
                // Looked up by the exact key "ManagementServiceUrlBT"; renaming the property means
                // renaming this key and the configuration entry together.
                return ((string)(this["ManagementServiceUrlBT"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlBeta {
            get {
                // Returns the configured text unchanged; no check is made that it forms a valid
                // URI.
                return ((string)(this["ManagementServiceUrlBeta"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlDevelop {
            get {
                // Each environment reads its own key, so changing one entry leaves the other ten
                // untouched.
                return ((string)(this["ManagementServiceUrlDevelop"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlRelease {
            get {
                return ((string)(this["ManagementServiceUrlRelease"]));
            }
        }

        /// <summary>
        /// Without a configured value, this falls back to the same default as every other endpoint
        /// in the group.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlTest {
            get {
                return ((string)(this["ManagementServiceUrlTest"]));
            }
        }

        /// <summary>
        /// A separate key per region lets each region's endpoint be set on its own.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlChina {
            get {
                return ((string)(this["ManagementServiceUrlChina"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlGermany {
            get {
                return ((string)(this["ManagementServiceUrlGermany"]));
            }
        }

        /// <summary>
        /// Same shape as its siblings: application scope, one shared default, read-only.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlAlpha {
            get {
                return ((string)(this["ManagementServiceUrlAlpha"]));
            }
        }

        /// <summary>
        /// An environment suffix like any other here; the code gives the name no special handling.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlToday {
            get {
                return ((string)(this["ManagementServiceUrlToday"]));
            }
        }

        /// <summary>
        /// The numbered sandbox settings differ only in key; each must be configured on its own.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlSandbox02 {
            get {
                return ((string)(this["ManagementServiceUrlSandbox02"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string ManagementServiceUrlSandbox03 {
            get {
                return ((string)(this["ManagementServiceUrlSandbox03"]));
            }
        }

        /// <summary>
        /// The MigrationServiceUrl group mirrors the management group suffix for suffix: eleven
        /// settings that also share the one default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlBT {
            get {
                // Kept apart from ManagementServiceUrlBT, so the two services can point at
                // different endpoints in one environment.
                return ((string)(this["MigrationServiceUrlBT"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlBeta {
            get {
                return ((string)(this["MigrationServiceUrlBeta"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlDevelop {
            get {
                // Read by name like every other setting; a typo in the key would only fail when
                // the getter runs.
                return ((string)(this["MigrationServiceUrlDevelop"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlRelease {
            get {
                return ((string)(this["MigrationServiceUrlRelease"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlTest {
            get {
                // The key spelling must match the configuration entry exactly.
                return ((string)(this["MigrationServiceUrlTest"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlChina {
            get {
                return ((string)(this["MigrationServiceUrlChina"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlGermany {
            get {
                // Without a configured value, this returns the default shared by all endpoints.
                return ((string)(this["MigrationServiceUrlGermany"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlAlpha {
            get {
                return ((string)(this["MigrationServiceUrlAlpha"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlToday {
            get {
                // Each getter reads the indexer anew, so it returns whatever value the shared
                // instance currently holds.
                return ((string)(this["MigrationServiceUrlToday"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlSandbox02 {
            get {
                return ((string)(this["MigrationServiceUrlSandbox02"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.welsadex.com/api/1.0/managementservice.asmx")]
        public string MigrationServiceUrlSandbox03 {
            get {
                // The last setting; it returns the configured Sandbox03 text, or the shared
                // default when none is set.
                return ((string)(this["MigrationServiceUrlSandbox03"]));
            }
        }
    }
}
