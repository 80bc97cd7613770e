using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The content of a part.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PartComponentDefinition
    {
        PartFeatures Features { get; }
    }
}
