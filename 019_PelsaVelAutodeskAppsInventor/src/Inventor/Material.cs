using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A material of a part document (PartComponentDefinition.Material).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Material
    {
        string Name { get; }
    }
}
