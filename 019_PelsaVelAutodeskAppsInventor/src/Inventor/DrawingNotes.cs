using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The notes placed on a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DrawingNotes
    {
        HoleThreadNotes HoleThreadNotes { get; }
    }
}
