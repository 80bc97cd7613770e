using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The text a dimension or note shows.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DimensionText
    {
        string Text { get; }
    }
}
