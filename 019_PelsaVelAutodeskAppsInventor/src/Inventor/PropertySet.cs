using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// One property set of a document (PropertySets[name]); enumerating it gives its properties.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PropertySet : IEnumerable
    {
        /// <summary>
        /// A property by its name, e.g. "Part Number".
        /// </summary>
        Property this[object Index] { get; }

        /// <summary>
        /// Adds a property with the value and name; fails when the name is taken.
        /// </summary>
        Property Add(object PropertyValue, object Name = null, object PropId = null);
    }
}
