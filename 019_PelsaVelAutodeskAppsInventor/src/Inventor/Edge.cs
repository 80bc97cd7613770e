using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// An edge of a model.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Edge
    {
        Faces Faces { get; }
    }
}
