using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Inventor
{
    // Summary:
    //     This object represents the collection of drawing views.
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("206B59B2-22A6-11D4-B7A8-0060B0F159EF")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Item")]
    public interface DrawingViews : IEnumerable
    {
        #region Methods

        #endregion

        #region Properties

        #endregion
        #region Enumerator
        // Summary:
        //     Returns an enumerator that can iterate through a collection.
        //
        // Returns:
        //     An IEnumerator my which can access the elements in a collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        #endregion
    }
}
