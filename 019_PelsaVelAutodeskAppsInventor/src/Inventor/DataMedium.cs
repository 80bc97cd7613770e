using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Target of a translator (TransientObjects.CreateDataMedium).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DataMedium
    {
        string FileName { get; set; }
    }
}
