using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Show.References.Inv.Properties
{
    /// <summary>
    /// Strongly typed access to the localized strings of the add-in.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Show.References.Inv.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AdministrationNeeded => ResourceManager.GetString("AdministrationNeeded", resourceCulture);

        internal static string Author => ResourceManager.GetString("Author", resourceCulture);

        internal static string BoundedFR => ResourceManager.GetString("BoundedFR", resourceCulture);

        internal static string CaptionName => ResourceManager.GetString("CaptionName", resourceCulture);

        internal static string Circular => ResourceManager.GetString("Circular", resourceCulture);

        internal static string CompoundFDP => ResourceManager.GetString("CompoundFDP", resourceCulture);

        internal static string CounterString1 => ResourceManager.GetString("CounterString1", resourceCulture);

        internal static string CounterStringMore => ResourceManager.GetString("CounterStringMore", resourceCulture);

        internal static string Description => ResourceManager.GetString("Description", resourceCulture);

        internal static string Designer => ResourceManager.GetString("Designer", resourceCulture);

        internal static string EfficientSugiyama => ResourceManager.GetString("EfficientSugiyama", resourceCulture);

        internal static string FR => ResourceManager.GetString("FR", resourceCulture);

        internal static string GraphSharp => ResourceManager.GetString("GraphSharp", resourceCulture);

        internal static string InventorVersionRequired => ResourceManager.GetString("InventorVersionRequired", resourceCulture);

        internal static string ISOM => ResourceManager.GetString("ISOM", resourceCulture);

        internal static string KK => ResourceManager.GetString("KK", resourceCulture);

        internal static string LicenseCreationError => ResourceManager.GetString("LicenseCreationError", resourceCulture);

        internal static string LicenseRequestError => ResourceManager.GetString("LicenseRequestError", resourceCulture);

        internal static string LicenseUnlock => ResourceManager.GetString("LicenseUnlock", resourceCulture);

        internal static string LinLog => ResourceManager.GetString("LinLog", resourceCulture);

        internal static string Menugroup => ResourceManager.GetString("Menugroup", resourceCulture);

        internal static string Name => ResourceManager.GetString("Name", resourceCulture);

        internal static string NameDlg => ResourceManager.GetString("NameDlg", resourceCulture);

        internal static string NoMenuFound => ResourceManager.GetString("NoMenuFound", resourceCulture);

        internal static string NoValidLicense => ResourceManager.GetString("NoValidLicense", resourceCulture);

        internal static string OpenAssembly => ResourceManager.GetString("OpenAssembly", resourceCulture);

        internal static string ProgressBarText => ResourceManager.GetString("ProgressBarText", resourceCulture);

        internal static string StatusTextRead => ResourceManager.GetString("StatusTextRead", resourceCulture);

        internal static string Tree => ResourceManager.GetString("Tree", resourceCulture);

        internal static string TrialRemaining => ResourceManager.GetString("TrialRemaining", resourceCulture);
    }
}
