using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A feature of a part.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PartFeature
    {
        ObjectTypeEnum Type { get; }
        string Name { get; }
    }
}
