using System.Reflection;

namespace AutoCAD.Extensions.UI.Runtime
{
    public static class AddinAssemblyInformation
    {
        public static string GetAddinName(this Assembly addinAssembly)
        {
            // A resource-based name takes precedence; otherwise the product name from
            // AssemblyProductAttribute is used.
            if (addinAssembly.GetCustomAttribute<AddinNameFromResourceAttribute>() is AddinNameFromResourceAttribute nameFromResourceAttribute)
            {
                return nameFromResourceAttribute.GetTitle();
            }

            return addinAssembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        }

        public static string GetAddinCopyright(this Assembly addinAssembly)
        {
            return addinAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }
    }
}
