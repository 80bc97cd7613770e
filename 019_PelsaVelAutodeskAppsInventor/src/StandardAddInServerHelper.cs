using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// Helpers for the add-in servers.
    /// </summary>
    public static class StandardAddInServerHelper
    {
        /// <summary>
        /// Loads an icon embedded in the calling add-in's assembly under the given resource name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Icon LoadIconResource(string resourceName)
        {
            using (var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName))
            {
                return new Icon(stream);
            }
        }
    }
}
