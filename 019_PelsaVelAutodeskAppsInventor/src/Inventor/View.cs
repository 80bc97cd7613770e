/*
 * COM dispatch interface to a host view, reduced to its object type.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("70109AA3-63C1-11D2-B78B-0060B0EC020B")]
    [DefaultMember("Type")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface View
    {
        /// <summary>
        /// DispId 0 with DefaultMember makes Type the default property.
        /// </summary>
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0)] get; }
    }
}
