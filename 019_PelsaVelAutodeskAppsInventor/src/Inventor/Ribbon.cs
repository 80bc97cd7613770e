/*
 * Exposes one Inventor ribbon through IDispatch, so each call is routed by its DispId; the add-in
 * reads its tabs and internal name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("3AB23287-16A5-4B3B-964B-00C27869CD23")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Ribbon
    {
        [DispId(50424323)]
        RibbonTabs RibbonTabs
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50424323)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The add-in appends this to its prefix so each ribbon's tab gets its own internal name.
        /// </summary>
        [DispId(50424322)]
        string InternalName
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50424322)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

}
