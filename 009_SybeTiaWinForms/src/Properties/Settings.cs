/*
 * Keeps the login choices per user through ApplicationSettingsBase: a language index, the SQL
 * Server host and port, a Windows authentication flag, the login name and the database. Each
 * property reads and writes the base class's indexer under its own name, so that string must match
 * the property name exactly. Default is the one shared instance. Values set on it last only for
 * the run unless its Save method is called.
 */
namespace SybeTia.WinForms.Properties {
    
    
    /// <summary>
    /// Login settings, kept per user; the defaults below apply until a user value has been saved.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are locked
        /// against each other.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Language {
            get {
                // The indexer returns object. The unboxing cast works because the default text "0"
                // is converted to the property's declared int type.
                return ((int)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlServer {
            get {
                return ((string)(this["SqlServer"]));
            }
            set {
                this["SqlServer"] = value;
            }
        }
        
        /// <summary>
        /// 1433 is the TCP port SQL Server listens on by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1433")]
        public int SqlTcpPort {
            get {
                return ((int)(this["SqlTcpPort"]));
            }
            set {
                this["SqlTcpPort"] = value;
            }
        }
        
        /// <summary>
        /// The default text "False" is converted to the bool false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WindowsSecurity {
            get {
                return ((bool)(this["WindowsSecurity"]));
            }
            set {
                this["WindowsSecurity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Login {
            get {
                return ((string)(this["Login"]));
            }
            set {
                this["Login"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Database {
            get {
                return ((string)(this["Database"]));
            }
            set {
                this["Database"] = value;
            }
        }
    }
}
