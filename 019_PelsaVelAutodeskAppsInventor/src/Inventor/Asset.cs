using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// An appearance (or material): its values, e.g. its colours.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Asset : IEnumerable
    {
        string Name { get; }
        string DisplayName { get; }
        bool HasTexture { get; }
        int Count { get; }
        /// <summary>
        /// A value by its position (from 1) or its name.
        /// </summary>
        AssetValue this[object Index] { get; }

        /// <summary>
        /// Copies the asset into a document or library and returns the copy.
        /// </summary>
        Asset CopyTo(object Target, bool ReplaceExisting = false);
    }
}
