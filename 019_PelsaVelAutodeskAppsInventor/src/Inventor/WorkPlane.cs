/*
 * COM dispatch interface to a work plane: its construction flag, its name and its displayed
 * extent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("46785C3D-7F4A-11D4-8DDB-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface WorkPlane
    {
        /// <summary>
        /// Read-only here; no setter is declared.
        /// </summary>
        [DispId(83887618)]
        bool Construction
        {
            [DispId(83887618)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Both getter and setter marshal the name as a COM BSTR string.
        /// </summary>
        [DispId(83887624)]
        string Name
        {
            [DispId(83887624)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(83887624)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns the extent as two points through out parameters rather than a return value.
        /// </summary>
        [DispId(83887628)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void GetSize([MarshalAs(UnmanagedType.Interface)] out Point Point1, [MarshalAs(UnmanagedType.Interface)] out Point Point2);
    }
}
