using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A cell of a custom table row.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Cell
    {
        string Value { get; set; }
    }
}
