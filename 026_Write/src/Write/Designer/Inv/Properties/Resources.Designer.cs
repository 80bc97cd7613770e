namespace Write.Designer.Inv.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Write.Designer.Inv.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AdministrationNeeded {
            get {
                return ResourceManager.GetString("AdministrationNeeded", resourceCulture);
            }
        }
        
        internal static string CaptionName {
            get {
                return ResourceManager.GetString("CaptionName", resourceCulture);
            }
        }
        
        internal static string DateLastSave {
            get {
                return ResourceManager.GetString("DateLastSave", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string InventorVersionRequired {
            get {
                return ResourceManager.GetString("InventorVersionRequired", resourceCulture);
            }
        }
        
        internal static string IPropCreateError {
            get {
                return ResourceManager.GetString("IPropCreateError", resourceCulture);
            }
        }
        
        internal static string LicenseCreationError {
            get {
                return ResourceManager.GetString("LicenseCreationError", resourceCulture);
            }
        }
        
        internal static string LicenseRequestError {
            get {
                return ResourceManager.GetString("LicenseRequestError", resourceCulture);
            }
        }
        
        internal static string LicenseUnlock {
            get {
                return ResourceManager.GetString("LicenseUnlock", resourceCulture);
            }
        }
        
        internal static string Menugroup {
            get {
                return ResourceManager.GetString("Menugroup", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NoMenuFound {
            get {
                return ResourceManager.GetString("NoMenuFound", resourceCulture);
            }
        }
        
        internal static string NoValidLicense {
            get {
                return ResourceManager.GetString("NoValidLicense", resourceCulture);
            }
        }
        
        internal static string TrialRemaining {
            get {
                return ResourceManager.GetString("TrialRemaining", resourceCulture);
            }
        }
    }
}
