/*
 * COM import of a read-only border definition, declaring only the RangeBox getter.
 */
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;
#pragma warning disable 1591

    /// <summary>Read-only Border Definition object.</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("A907AEAF-A78F-11D5-8DF8-0010B541CAA8")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Border
    {

        /// <summary>
        /// Gives the border's 2D extent as a Box2d whose MinPoint and MaxPoint bound it.
        /// </summary>
        Box2d RangeBox
        {
            // The runtime calls this getter by its DispId through IDispatch, so the number must
            // match the host's id. The member name is not used to find it.
            [System.Runtime.InteropServices.DispId(117446661)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
}
