using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The design projects of the host (Application.DesignProjectManager).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DesignProjectManager
    {
        DesignProject ActiveDesignProject { get; }
    }
}
