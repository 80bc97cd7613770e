/*
 * COM dispatch collection of work points, enumerable through IEnumerable, with a method to add a
 * fixed point.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("28DD48C7-8D70-11D4-8DDE-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [DefaultMember("Item")]
    public interface WorkPoints : IEnumerable
    {

        /// <summary>
        /// Places a fixed work point at the given Point, for example one from
        /// TransientGeometry.CreatePoint. Construction defaults to false, and the new WorkPoint is
        /// returned.
        /// </summary>
        [DispId(83893254)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkPoint AddFixed([In][MarshalAs(UnmanagedType.Interface)] Point Point, [In] bool Construction = false);
    }
}
