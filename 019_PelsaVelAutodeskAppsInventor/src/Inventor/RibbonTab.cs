/*
 * Exposes one Inventor ribbon tab through IDispatch; the add-in creates tabs, fills each with a
 * panel and later finds its own by client id to remove them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("734FDACC-45FD-487A-AC60-02CE0522FF00")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonTab
    {
        [DispId(50424835)]
        RibbonPanels RibbonPanels
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50424835)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Deactivate compares this with the add-in's class id and deletes each tab that matches.
        /// </summary>
        [DispId(50424837)]
        string ClientId
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50424837)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(50424838)]
        void Delete();
    }
}
