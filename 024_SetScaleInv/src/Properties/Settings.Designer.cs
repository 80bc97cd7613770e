namespace Set.Scale.Inv.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("${tempdir}")]
        public string LoggerPath {
            get {
                return ((string)(this["LoggerPath"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Scale")]
        public string PreDefinedPlaceholderIPropertyNameScale {
            get {
                return ((string)(this["PreDefinedPlaceholderIPropertyNameScale"]));
            }
            set {
                this["PreDefinedPlaceholderIPropertyNameScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unit")]
        public string PreDefinedPlaceholderIPropertyNameUnit {
            get {
                return ((string)(this["PreDefinedPlaceholderIPropertyNameUnit"]));
            }
            set {
                this["PreDefinedPlaceholderIPropertyNameUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SpaceBehindDelimeterForScale {
            get {
                return ((bool)(this["SpaceBehindDelimeterForScale"]));
            }
            set {
                this["SpaceBehindDelimeterForScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpaceBevorDelimiterForScale {
            get {
                return ((bool)(this["SpaceBevorDelimiterForScale"]));
            }
            set {
                this["SpaceBevorDelimiterForScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SpaceBehindDelimiterForUnit {
            get {
                return ((bool)(this["SpaceBehindDelimiterForUnit"]));
            }
            set {
                this["SpaceBehindDelimiterForUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpaceBevorDelimiterForUnit {
            get {
                return ((bool)(this["SpaceBevorDelimiterForUnit"]));
            }
            set {
                this["SpaceBevorDelimiterForUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string DelimiterForAdditionalScales {
            get {
                return ((string)(this["DelimiterForAdditionalScales"]));
            }
            set {
                this["DelimiterForAdditionalScales"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string DelimiterForAdditionalUnits {
            get {
                return ((string)(this["DelimiterForAdditionalUnits"]));
            }
            set {
                this["DelimiterForAdditionalUnits"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WriteOnlyMainScalePerSheet {
            get {
                return ((bool)(this["WriteOnlyMainScalePerSheet"]));
            }
            set {
                this["WriteOnlyMainScalePerSheet"] = value;
            }
        }
    }
}
