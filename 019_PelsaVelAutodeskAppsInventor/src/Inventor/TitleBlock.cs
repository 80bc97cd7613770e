using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The title block of a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TitleBlock
    {
        Box2d RangeBox { get; }
    }
}
