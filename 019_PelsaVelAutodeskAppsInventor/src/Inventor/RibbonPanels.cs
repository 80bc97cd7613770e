using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The panels of a ribbon tab. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonPanels : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        RibbonPanel Add([In][MarshalAs(UnmanagedType.BStr)] string DisplayName, [In][MarshalAs(UnmanagedType.BStr)] string InternalName, [In][MarshalAs(UnmanagedType.BStr)] string ClientId, [In][MarshalAs(UnmanagedType.BStr)] string TargetPanelInternalName = "", [In] bool InsertBeforeTargetPanel = false);
    }
}
