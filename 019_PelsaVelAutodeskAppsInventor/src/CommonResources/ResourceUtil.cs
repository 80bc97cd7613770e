using System.Drawing;
using System.Resources;

namespace PelsaVel.Autodesk.Apps.CommonResources
{
    /// <summary>
    /// The resources shared by all add-ins, e.g. the texts and icons of the About and License info
    /// buttons.
    /// </summary>
    public enum Resource
    {
        Commands,
        Licensing,
    }

    public enum StringType
    {
        AddinDisplayName,
        AddinDescription,
        AddinToolTip,
    }

    public static class ResourceUtil
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager(typeof(ResourceUtil).Namespace + ".Resources", typeof(ResourceUtil).Assembly);

        /// <summary>
        /// Description and tooltip hold {0} for the add-in's display name.
        /// </summary>
        public static string GetString(Resource resource, StringType stringType)
        {
            return _resourceManager.GetString(resource + "_" + stringType);
        }

        public static Icon GetIcon(Resource resource)
        {
            return new Icon(typeof(ResourceUtil), resource + ".ico");
        }
    }
}
