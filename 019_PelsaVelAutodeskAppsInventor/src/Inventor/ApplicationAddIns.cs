using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The add-ins loaded in Inventor (Application.ApplicationAddIns).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationAddIns
    {
        /// <summary>
        /// An add-in by 1-based position or by its class id string.
        /// </summary>
        ApplicationAddIn this[object Index] { get; }
    }
}
