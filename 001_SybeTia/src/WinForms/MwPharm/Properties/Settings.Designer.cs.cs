/*
 * Typed access to the application's settings through one shared instance, reached by Default. Each
 * property's getter and setter go through the ApplicationSettingsBase indexer, keyed by the
 * setting's name. A value not yet stored comes from its DefaultSettingValue text, converted to the
 * property's type. User-scoped settings are writable per user; the one application-scoped
 * connection string is read-only. Startup code reads Language and writes DynamicConnection before
 * any form opens. Values changed through setters last only for the running process unless Save is
 * called on the instance.
 */
namespace SybeTia.WinForms.MwPharm.Properties {
    
    
    /// <summary>
    /// Internal and sealed: other assemblies cannot reach these settings, and no class derives from
    /// this one.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized returns a thread-safe wrapper around a new instance; the static initializer
        /// builds it once, and every reader of Default shares it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Each read returns that one object, so a value AppStarter writes into DynamicConnection
        /// is seen by all later readers in the process.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over these accessors; UserScopedSetting
        /// makes the value writable and kept per user.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlServer {
            get {
                // The indexer key must match the setting's name exactly; a misspelled key throws
                // SettingsPropertyNotFoundException at run time, not at compile time.
                return ((string)(this["SqlServer"]));
            }
            set {
                // A set changes the value in memory only; it reaches the user's configuration file
                // when Save is called on the instance.
                this["SqlServer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Database {
            get {
                // None of SqlServer, Login or Database is read by the startup code, which works
                // with DynamicConnection instead.
                return ((string)(this["Database"]));
            }
            set {
                this["Database"] = value;
            }
        }
        
        /// <summary>
        /// Its default text matches the string AppStarter falls back to when reading
        /// connection.config throws, so both paths start from the same local database.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\MwPharm.mdf;Integrat" +
            "ed Security=True;User Instance=True;Connection Timeout=60")]
        public string DynamicConnection {
            get {
                return ((string)(this["DynamicConnection"]));
            }
            set {
                // AppStarter writes here with the contents of connection.config when the file
                // holds more than one character, without calling Save, so that value lasts for the
                // current run.
                this["DynamicConnection"] = value;
            }
        }
        
        /// <summary>
        /// The default text "True" is converted to bool when no stored value exists; the getter's
        /// cast unboxes, so the stored object must be a bool.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SkipLogin {
            get {
                return ((bool)(this["SkipLogin"]));
            }
            set {
                this["SkipLogin"] = value;
            }
        }
        
        /// <summary>
        /// Typed as string although its default reads "False", so callers get text and must compare
        /// or parse it themselves.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public string Setting {
            get {
                return ((string)(this["Setting"]));
            }
            set {
                this["Setting"] = value;
            }
        }
        
        /// <summary>
        /// Application-scoped and marked as a connection string: it is kept in the configuration's
        /// connectionStrings section, is shared by all users, and has no setter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\MwPharm.mdf;Integrat" +
            "ed Security=True;User Instance=True;Connection Timeout=60")]
        public string XMwPharmConnectionString {
            // It has the same default text as DynamicConnection, but the startup code updates only
            // DynamicConnection, so the two differ once connection.config supplies a value.
            get {
                return ((string)(this["XMwPharmConnectionString"]));
            }
        }
        
        /// <summary>
        /// Numeric-looking defaults such as "70" are held as text; the getter returns the string
        /// unchanged, and any parsing is left to the reader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public string DefaultPatientBw {
            get {
                return ((string)(this["DefaultPatientBw"]));
            }
            set {
                this["DefaultPatientBw"] = value;
            }
        }
        
        /// <summary>
        /// Held as text like DefaultPatientBw, so this class accepts any string and performs no
        /// range or format check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("175")]
        public string DefaultPatientBh {
            get {
                return ((string)(this["DefaultPatientBh"]));
            }
            set {
                this["DefaultPatientBh"] = value;
            }
        }
        
        /// <summary>
        /// Another patient default kept as text; the setter stores whatever string it is given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public string DefaultPatientCcr1 {
            get {
                return ((string)(this["DefaultPatientCcr1"]));
            }
            set {
                this["DefaultPatientCcr1"] = value;
            }
        }
        
        /// <summary>
        /// Stored as free text with the default "MALE", not as the SexType enum, so this class does
        /// no mapping to that enum.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MALE")]
        public string DefaultPatientSex {
            get {
                return ((string)(this["DefaultPatientSex"]));
            }
            set {
                this["DefaultPatientSex"] = value;
            }
        }
        
        /// <summary>
        /// Text setting with the default "Day"; this class does not restrict it to a fixed set of
        /// words.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Day")]
        public string XAxis {
            get {
                return ((string)(this["XAxis"]));
            }
            set {
                this["XAxis"] = value;
            }
        }
        
        /// <summary>
        /// Bool settings such as this one read as true until a user value is stored, since their
        /// default text is "True".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutomaticRecalculationInRegimen {
            get {
                return ((bool)(this["AutomaticRecalculationInRegimen"]));
            }
            set {
                this["AutomaticRecalculationInRegimen"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false; being user-scoped, each user's stored value decides it, and any code
        /// in the assembly holding the instance can set it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdminAccess {
            get {
                return ((bool)(this["AdminAccess"]));
            }
            set {
                this["AdminAccess"] = value;
            }
        }
        
        /// <summary>
        /// File name text only; the language choice in Program reads Language, not this value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("cz.txt")]
        public string LanguageFile {
            get {
                return ((string)(this["LanguageFile"]));
            }
            set {
                this["LanguageFile"] = value;
            }
        }
        
        /// <summary>
        /// The header texts are user-scoped, so each user can store different wording; the getter
        /// returns whatever text was stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("EAST HOSPITAL")]
        public string PDFheader1 {
            get {
                return ((string)(this["PDFheader1"]));
            }
            set {
                this["PDFheader1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Medical University Center")]
        public string PDFheader2 {
            get {
                return ((string)(this["PDFheader2"]));
            }
            set {
                this["PDFheader2"] = value;
            }
        }
        
        /// <summary>
        /// The warning switches here and below default to false, so they read false until a user
        /// stores true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowWarningMessagesCminCmax {
            get {
                return ((bool)(this["ShowWarningMessagesCminCmax"]));
            }
            set {
                this["ShowWarningMessagesCminCmax"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowWarningMessageIfNoDosageUnits {
            get {
                return ((bool)(this["ShowWarningMessageIfNoDosageUnits"]));
            }
            set {
                this["ShowWarningMessageIfNoDosageUnits"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowWarningMessagePMethods {
            get {
                return ((bool)(this["ShowWarningMessagePMethods"]));
            }
            set {
                this["ShowWarningMessagePMethods"] = value;
            }
        }
        
        /// <summary>
        /// Text setting with the default "All"; the class places no limit on the values it holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All")]
        public string ShowROA {
            get {
                return ((string)(this["ShowROA"]));
            }
            set {
                this["ShowROA"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true, unlike the warning switches above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowLicenceExpirationWarning {
            get {
                return ((bool)(this["ShowLicenceExpirationWarning"]));
            }
            set {
                this["ShowLicenceExpirationWarning"] = value;
            }
        }
        
        /// <summary>
        /// The default text is converted to double when no stored value exists; the getter's cast
        /// requires the stored object to be a double, and the next three settings work the same
        /// way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.71")]
        public double AmikacinMC {
            get {
                return ((double)(this["AmikacinMC"]));
            }
            set {
                this["AmikacinMC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.16")]
        public double GentamicinMC {
            get {
                return ((double)(this["GentamicinMC"]));
            }
            set {
                this["GentamicinMC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.67")]
        public double VancomicinMC {
            get {
                return ((double)(this["VancomicinMC"]));
            }
            set {
                this["VancomicinMC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.28")]
        public double Digoxin {
            get {
                return ((double)(this["Digoxin"]));
            }
            set {
                this["Digoxin"] = value;
            }
        }
        
        /// <summary>
        /// Multi-line default text: lines are separated by CR LF pairs inside the one string, and
        /// blank lines appear as consecutive pairs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Copyright 2009,\r\nSYSATRO a.s.\r\nSample Street 1\r\nSample City, 00000\r\n\r\n\r\nDesigned b" +
            "y the Sample Institute\r\nof Pharmacy; SYSATRO a.s.\r\n")]
        public string ContactInfo1 {
            get {
                return ((string)(this["ContactInfo1"]));
            }
            set {
                this["ContactInfo1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfirmSaving {
            get {
                return ((bool)(this["ConfirmSaving"]));
            }
            set {
                this["ConfirmSaving"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutomaticlyAddedHistoryLine {
            get {
                return ((bool)(this["AutomaticlyAddedHistoryLine"]));
            }
            set {
                this["AutomaticlyAddedHistoryLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowOtherDrugErrorWarning {
            get {
                return ((bool)(this["ShowOtherDrugErrorWarning"]));
            }
            set {
                this["ShowOtherDrugErrorWarning"] = value;
            }
        }
        
        /// <summary>
        /// Bool switch defaulting to false; like the other switches, a set value persists only once
        /// Save is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DeleteIndividualParametersAtBeginOfOptimalization {
            get {
                return ((bool)(this["DeleteIndividualParametersAtBeginOfOptimalization"]));
            }
            set {
                this["DeleteIndividualParametersAtBeginOfOptimalization"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InfiniteItteration {
            get {
                return ((bool)(this["InfiniteItteration"]));
            }
            set {
                this["InfiniteItteration"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SaveHistoryChangesAutomaticly {
            get {
                return ((bool)(this["SaveHistoryChangesAutomaticly"]));
            }
            set {
                this["SaveHistoryChangesAutomaticly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysOptimizeByCLmfrV1 {
            get {
                return ((bool)(this["AlwaysOptimizeByCLmfrV1"]));
            }
            set {
                this["AlwaysOptimizeByCLmfrV1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SimFitXAxisIsDate {
            get {
                return ((bool)(this["SimFitXAxisIsDate"]));
            }
            set {
                this["SimFitXAxisIsDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowFittingCurveTogetherWithSimulationCurve {
            get {
                return ((bool)(this["ShowFittingCurveTogetherWithSimulationCurve"]));
            }
            set {
                this["ShowFittingCurveTogetherWithSimulationCurve"] = value;
            }
        }
        
        /// <summary>
        /// Double setting whose default text "0" converts to 0.0; T_trough below works the same
        /// way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double T_peak {
            get {
                return ((double)(this["T_peak"]));
            }
            set {
                this["T_peak"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double T_trough {
            get {
                return ((double)(this["T_trough"]));
            }
            set {
                this["T_trough"] = value;
            }
        }
        
        /// <summary>
        /// Text setting defaulting to "TOP"; any string can be stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TOP")]
        public string LegendSettings {
            get {
                return ((string)(this["LegendSettings"]));
            }
            set {
                this["LegendSettings"] = value;
            }
        }
        
        /// <summary>
        /// Double setting; the default text is converted to a double on the first read without a
        /// stored value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public double pssdos {
            get {
                return ((double)(this["pssdos"]));
            }
            set {
                this["pssdos"] = value;
            }
        }
        
        /// <summary>
        /// A relative path held as text; the logo AppStarter shows comes from
        /// Resources.MwPharmLogo, not from this setting.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Resources\\logo.jpg")]
        public string logo {
            get {
                return ((string)(this["logo"]));
            }
            set {
                this["logo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Setting1 {
            get {
                return ((string)(this["Setting1"]));
            }
            set {
                this["Setting1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowWarningZoneInGraph {
            get {
                return ((bool)(this["ShowWarningZoneInGraph"]));
            }
            set {
                this["ShowWarningZoneInGraph"] = value;
            }
        }
        
        /// <summary>
        /// A second connection string kept only as a user setting; AppStarter and Program do not
        /// read it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Server=.\\SQLExpress;AttachDbFilename=\\\\dbhost.example\\server\\MwPharm.mdf;" +
            " Database=TEST4; Trusted_Connection=Yes;")]
        public string DynamicConnectionTest {
            get {
                return ((string)(this["DynamicConnectionTest"]));
            }
            set {
                this["DynamicConnectionTest"] = value;
            }
        }
        
        /// <summary>
        /// Held as text, so the default "-1" stays a string until a reader parses it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public string MaxNumberOfOutputRecords {
            get {
                return ((string)(this["MaxNumberOfOutputRecords"]));
            }
            set {
                this["MaxNumberOfOutputRecords"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string string2 {
            get {
                return ((string)(this["string2"]));
            }
            set {
                this["string2"] = value;
            }
        }
        
        /// <summary>
        /// Program compares this text with "Czech" and "English", case included; the default
        /// "Default" or any other text matches neither, so neither override branch runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Default")]
        public string Language {
            get {
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }
        
        /// <summary>
        /// DateTime setting: the default text is parsed into a DateTime when no stored value
        /// exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1957-10-01")]
        public global::System.DateTime DefaultPatientDob {
            get {
                return ((global::System.DateTime)(this["DefaultPatientDob"]));
            }
            set {
                this["DefaultPatientDob"] = value;
            }
        }
        
        /// <summary>
        /// Bool switch defaulting to true, like SkipLogin.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutomaticRenalF {
            get {
                return ((bool)(this["AutomaticRenalF"]));
            }
            set {
                this["AutomaticRenalF"] = value;
            }
        }
    }
}
