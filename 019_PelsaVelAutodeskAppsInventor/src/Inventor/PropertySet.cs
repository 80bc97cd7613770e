using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// One property set of a document (PropertySets[name]).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PropertySet
    {
        /// <summary>
        /// A property by its name, e.g. "Part Number".
        /// </summary>
        Property this[object Index] { get; }

        Property Add(object PropertyValue, object Name = null);
    }
}
