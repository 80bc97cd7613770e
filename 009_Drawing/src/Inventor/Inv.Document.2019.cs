using System;
using System.Runtime.InteropServices;

namespace Inventor
{
    // Summary:
    //     Base interface for Inventor Documents. Inventor Documents support opening,
    //     closing, saving, saving a copy as, and printing of the documents.

    [ComImport()]
    [Guid("70109AA1-63C1-11D2-B78B-0060B0EC020B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Type")]
    [TypeIdentifier()]
    public interface Document
    {
        #region Methods
        #endregion

        #region Properties

        // Summary:
        //     Indicates the type of this object. Visual Basic users should use the TypeName
        //     function, as the Type property is reserved in VBA (Visual Basic for Applications).
        [DispId(0)]
        ObjectTypeEnum Type
        {
            // Base document type. A caller checks Type before casting to a specific document
            // interface such as DrawingDocument.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }
        #endregion
    }
         
}
