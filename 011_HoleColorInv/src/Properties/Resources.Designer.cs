namespace Hole.Color.Inv.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Hole.Color.Inv.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to The appearance {0} could not be loaded..
        /// </summary>
        internal static string AssetNotLoadable {
            get {
                return ResourceManager.GetString("AssetNotLoadable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autodesk Inventor - Hole Color.
        /// </summary>
        internal static string CaptionName {
            get {
                return ResourceManager.GetString("CaptionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The category {0} does not exist in the library. The first category is used..
        /// </summary>
        internal static string CategoryNotExists {
            get {
                return ResourceManager.GetString("CategoryNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The evaluation version loaded only {0} configurations. Saving removes the others from the file. Save anyway?.
        /// </summary>
        internal static string ConfigurationsReducedBecauseLicense_NotSave {
            get {
                return ResourceManager.GetString("ConfigurationsReducedBecauseLicense_NotSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration file {0} does not exist. It is created..
        /// </summary>
        internal static string CreatingConfigurationFile {
            get {
                return ResourceManager.GetString("CreatingConfigurationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gives picked holes, hole patterns and mirrored holes a fit and the colour of the fit..
        /// </summary>
        internal static string DescriptionAssignTolerance {
            get {
                return ResourceManager.GetString("DescriptionAssignTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the colour of each tolerance and of each tapped hole size..
        /// </summary>
        internal static string DescriptionDefine {
            get {
                return ResourceManager.GetString("DescriptionDefine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colours every hole of the active part or assembly by its tolerance or tapped size..
        /// </summary>
        internal static string DescriptionDyeAuto {
            get {
                return ResourceManager.GetString("DescriptionDyeAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The categories of the library could not be read..
        /// </summary>
        internal static string ErrorReadCategoriesInLibrary {
            get {
                return ResourceManager.GetString("ErrorReadCategoriesInLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This add-in requires Autodesk Inventor {0}..
        /// </summary>
        internal static string InventorVersionRequired {
            get {
                return ResourceManager.GetString("InventorVersionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Material Library.
        /// </summary>
        internal static string Key_InventorMaterialLibraray {
            get {
                return ResourceManager.GetString("Key_InventorMaterialLibraray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The library {0} could not be read. Please choose another library..
        /// </summary>
        internal static string LibraryNotRead {
            get {
                return ResourceManager.GetString("LibraryNotRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits/Fits - Linear.
        /// </summary>
        internal static string LimitsFitsLinear {
            get {
                return ResourceManager.GetString("LimitsFitsLinear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits/Fits - Show Tolerance.
        /// </summary>
        internal static string LimitsFitsShowTolerance {
            get {
                return ResourceManager.GetString("LimitsFitsShowTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits/Fits - Show Size Limits.
        /// </summary>
        internal static string LimitsFitsSizeLimits {
            get {
                return ResourceManager.GetString("LimitsFitsSizeLimits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits/Fits - Stacked.
        /// </summary>
        internal static string LimitsFitsStacked {
            get {
                return ResourceManager.GetString("LimitsFitsStacked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Color.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign tolerances.
        /// </summary>
        public static string NameAssignTolerances {
            get {
                return ResourceManager.GetString("NameAssignTolerances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define configurations.
        /// </summary>
        public static string NameDefine {
            get {
                return ResourceManager.GetString("NameDefine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dye automatically.
        /// </summary>
        internal static string NameDyeAuto {
            get {
                return ResourceManager.GetString("NameDyeAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The library {0} has no appearance category with colours. Please choose another library..
        /// </summary>
        internal static string NoCategoriesInLibrary {
            get {
                return ResourceManager.GetString("NoCategoriesInLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no configurations. Please define the configurations first..
        /// </summary>
        internal static string NoConfigurationsExists {
            get {
                return ResourceManager.GetString("NoConfigurationsExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no appearance library..
        /// </summary>
        internal static string NoLibrariesAvailable {
            get {
                return ResourceManager.GetString("NoLibrariesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please open a part or an assembly..
        /// </summary>
        internal static string OpenPartOrAssembly {
            get {
                return ResourceManager.GetString("OpenPartOrAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration file {0} could not be saved: {1}.
        /// </summary>
        internal static string SaveXMLFileError {
            get {
                return ResourceManager.GetString("SaveXMLFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The evaluation version uses only the first {0} configurations..
        /// </summary>
        internal static string ToManyFilesForEvaluationVersion {
            get {
                return ResourceManager.GetString("ToManyFilesForEvaluationVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tolerance {0} is not available for the hole {1}. The hole has the tolerance {2}..
        /// </summary>
        internal static string ToleranceNotAvailable {
            get {
                return ResourceManager.GetString("ToleranceNotAvailable", resourceCulture);
            }
        }
    }
}
