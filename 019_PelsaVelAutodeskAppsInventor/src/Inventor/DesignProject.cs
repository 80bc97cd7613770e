using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A design project (.ipj) of the host.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DesignProject
    {
        string Name { get; }

        string FullFileName { get; }
    }
}
