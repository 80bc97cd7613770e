namespace Cogo2Block.Properties {
    /// <summary>Settings-Klasse</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.1.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>Statische Default-Instanz</summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        /// <summary>Setting: ApplicName</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CivilCallevelPunkte")]
        public string ApplicName {
            get {
                return (string)this["ApplicName"];
            }
        }

        /// <summary>Setting: MajorVersion</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string MajorVersion {
            get {
                return (string)this["MajorVersion"];
            }
        }

        /// <summary>Setting: ModuleID</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2048")]
        public int ModuleID {
            get {
                return (int)this["ModuleID"];
            }
        }

        /// <summary>Setting: pathDB</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathDB {
            get {
                return (string)this["pathDB"];
            }
            set {
                this["pathDB"] = (string)value;
            }
        }
        /// <summary>Setting: pathDWGs</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathDWGs {
            get {
                return (string)this["pathDWGs"];
            }
            set {
                this["pathDWGs"] = (string)value;
            }
        }
        /// <summary>Setting: usrDefProp</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string usrDefProp {
            get {
                return (string)this["usrDefProp"];
            }
            set {
                this["usrDefProp"] = (string)value;
            }
        }
        /// <summary>Setting: pNrContains</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte pNrContains {
            get {
                return (byte)this["pNrContains"];
            }
            set {
                this["pNrContains"] = (byte)value;
            }
        }
        /// <summary>Setting: deleteCogo</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool deleteCogo {
            get {
                return (bool)this["deleteCogo"];
            }
            set {
                this["deleteCogo"] = (bool)value;
            }
        }
        /// <summary>Setting: exportDwg</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool exportDwg {
            get {
                return (bool)this["exportDwg"];
            }
            set {
                this["exportDwg"] = (bool)value;
            }
        }
    }
}
