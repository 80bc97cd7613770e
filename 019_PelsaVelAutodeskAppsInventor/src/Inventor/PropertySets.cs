using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The property sets of a document (Document.PropertySets).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PropertySets
    {
        /// <summary>
        /// A set by its name, e.g. "Design Tracking Properties".
        /// </summary>
        PropertySet this[object Index] { get; }

        PropertySet Add(string Name, object InternalName = null);
    }
}
