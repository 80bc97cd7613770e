using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The tabs of a ribbon, looked up by internal name. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonTabs : IEnumerable
    {
        /// <summary>
        /// Index is a position or an internal name such as "id_AddInsTab"; an unknown name fails.
        /// </summary>
        RibbonTab this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        RibbonTab Add([In][MarshalAs(UnmanagedType.BStr)] string DisplayName, [In][MarshalAs(UnmanagedType.BStr)] string InternalName, [In][MarshalAs(UnmanagedType.BStr)] string ClientId, [In][MarshalAs(UnmanagedType.BStr)] string TargetTabInternalName = "", [In] bool InsertBeforeTargetTab = false, [In] bool Contextual = false);
    }
}
