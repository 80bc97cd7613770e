using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace ContentCenter.Material.Inv.Properties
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
                    resourceMan = new ResourceManager("ContentCenter.Material.Inv.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string Aborted => ResourceManager.GetString("Aborted", resourceCulture);

        internal static string AssemblyPraefix => ResourceManager.GetString("AssemblyPraefix", resourceCulture);

        internal static string Canceled => ResourceManager.GetString("Canceled", resourceCulture);

        internal static string CaptionName => ResourceManager.GetString("CaptionName", resourceCulture);

        internal static string Description => ResourceManager.GetString("Description", resourceCulture);

        internal static string InventorVersionRequired => ResourceManager.GetString("InventorVersionRequired", resourceCulture);

        internal static string ModelInProcess => ResourceManager.GetString("ModelInProcess", resourceCulture);

        internal static string Name => ResourceManager.GetString("Name", resourceCulture);

        internal static string NameDlg => ResourceManager.GetString("NameDlg", resourceCulture);

        internal static string OpenAssembly => ResourceManager.GetString("OpenAssembly", resourceCulture);

        internal static string Warning => ResourceManager.GetString("Warning", resourceCulture);
    }
}
