namespace SybeTia.Core.MwPharm.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        #region Public static properties and fields

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Gets the default instance of the settings
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        #endregion

        #region Generated properties
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DynamicConnection {
            get {
                return ((string)(this["DynamicConnection"]));
            }
            set {
                this["DynamicConnection"] = value;
            }
        }
        #endregion
    }
}
