namespace FitSize.Table.Inv.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Folder of the log file, as an NLog layout: the user's temp folder.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("${tempdir}")]
        public string LoggerPath {
            get {
                return ((string)(this["LoggerPath"]));
            }
        }
        
        /// <summary>
        /// Set until the settings of an earlier version were taken over (Upgrade).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateSettings {
            get {
                return ((bool)(this["UpdateSettings"]));
            }
            set {
                this["UpdateSettings"] = value;
            }
        }
        
        /// <summary>
        /// Update the marked tables of a drawing before it is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RefreshBySaveEvent {
            get {
                return ((bool)(this["RefreshBySaveEvent"]));
            }
            set {
                this["RefreshBySaveEvent"] = value;
            }
        }
        
        /// <summary>
        /// Corner of a new table: a name of OptionsViewModel.PositionTypeEnum.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RightDown")]
        public string CurrentPositionOption {
            get {
                return ((string)(this["CurrentPositionOption"]));
            }
            set {
                this["CurrentPositionOption"] = value;
            }
        }
        
        /// <summary>
        /// Column title of the first sort key; empty or Resources.Nothing: no sort.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Sort1 {
            get {
                return ((string)(this["Sort1"]));
            }
            set {
                this["Sort1"] = value;
            }
        }
        
        /// <summary>
        /// Column title of the second sort key; empty or Resources.Nothing: none.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Sort2 {
            get {
                return ((string)(this["Sort2"]));
            }
            set {
                this["Sort2"] = value;
            }
        }
        
        /// <summary>
        /// A name of OptionsViewModel.SortDirectionTypEnum.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ascending")]
        public string SortDirection1 {
            get {
                return ((string)(this["SortDirection1"]));
            }
            set {
                this["SortDirection1"] = value;
            }
        }
        
        /// <summary>
        /// A name of OptionsViewModel.SortDirectionTypEnum.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ascending")]
        public string SortDirection2 {
            get {
                return ((string)(this["SortDirection2"]));
            }
            set {
                this["SortDirection2"] = value;
            }
        }
        
        /// <summary>
        /// An updated table stays where it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KeepOldPosition {
            get {
                return ((bool)(this["KeepOldPosition"]));
            }
            set {
                this["KeepOldPosition"] = value;
            }
        }
        
        /// <summary>
        /// Offset of the table from its corner, in document units.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double OffsetX {
            get {
                return ((double)(this["OffsetX"]));
            }
            set {
                this["OffsetX"] = value;
            }
        }
        
        /// <summary>
        /// Offset of the table from its corner, in document units.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double OffsetY {
            get {
                return ((double)(this["OffsetY"]));
            }
            set {
                this["OffsetY"] = value;
            }
        }
    }
}
