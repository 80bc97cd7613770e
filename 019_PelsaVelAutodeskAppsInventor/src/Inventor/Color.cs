using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A colour.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Color
    {
        byte Red { get; }
        byte Green { get; }
        byte Blue { get; }
    }
}
