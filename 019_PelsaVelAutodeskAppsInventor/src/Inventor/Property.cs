using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// One property (iProperty) of a property set.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Property
    {
        string Name { get; }

        /// <summary>
        /// A VARIANT, as Inventor hands it to .NET (dynamic).
        /// </summary>
        dynamic Value { get; set; }
    }
}
