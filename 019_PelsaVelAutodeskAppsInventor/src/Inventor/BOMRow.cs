using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A row of a model's bill of materials.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BOMRow
    {
        /// <summary>
        /// The component definitions the row counts.
        /// </summary>
        ComponentDefinitionsEnumerator ComponentDefinitions { get; }

        string ItemNumber { get; }
    }
}
