/*
 * Exposes Inventor's ribbons as a COM collection read by index or by foreach.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("4AA83B95-08F8-4415-9397-4BB5E8103290")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Ribbons : IEnumerable
    {
        /// <summary>
        /// The index goes in as a Variant, so Activate can pass a ribbon name.
        /// </summary>
        [DispId(0)]
        Ribbon this[[In] [MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The custom marshaler wraps the COM enumerator as an IEnumerator, which lets foreach walk
        /// the ribbons in Activate and Deactivate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

}
