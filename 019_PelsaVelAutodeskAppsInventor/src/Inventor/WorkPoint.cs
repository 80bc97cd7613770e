/*
 * COM dispatch interface to a work point, reduced to deleting it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("28DD48C9-8D70-11D4-8DDE-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface WorkPoint
    {
        /// <summary>
        /// RetainDependents defaults to false, so Delete() passes false to the host.
        /// </summary>
        [DispId(83893514)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Delete([In] bool RetainDependents = false);
    }
}
