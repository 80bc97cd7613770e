using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A list of component definitions (BOMRow.ComponentDefinitions).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ComponentDefinitionsEnumerator
    {
        /// <summary>
        /// 1-based.
        /// </summary>
        ComponentDefinition this[int Index] { get; }
    }
}
