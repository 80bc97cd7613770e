using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Inventor
{
    // Summary:
    //     This object represents the public interface of a single drawing view.
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("206B59B1-22A6-11D4-B7A8-0060B0F159EF")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Type")]
    public interface DrawingView
    {
        #region Methods
        // Summary:
        //     Sets the view to system (not user implemented) automated centerline settings.
        //     There are two modes, one is to set the view to the document default (Default
        //     Method), and another is to set it to an object's default style (use AutomatedCenterlineSettings
        //     object). The AutomatedCenterlineSettings can be a DrawingDocument object
        //     or a Sheet object. You must set the current active sheet to the sheet containing
        //     the view before calling this method. Setting a view to empty will prevent
        //     any import breaks from occurring (you must reset the setting to apply at
        //     a new level).
        //
        // Parameters:
        //   AutomatedCenterlineSettings:
        //     An object reference to an AutomatedCenterlineSettings object that you want
        //     to use. If this parameter is omitted the document level will be used.
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(117441634)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ObjectsEnumerator SetAutomatedCenterlineSettings([In][Optional][MarshalAs(UnmanagedType.Struct)] object AutomatedCenterlineSettings);

        #endregion

        #region Properties
        // Summary:
        //     Provides access to the Name property of the cortex. This is the name of this
        //     object displayed in all user interfaces in the application.
        [DispId(117441550)]
        string Name
        {
            // The display name of the view, used here in error messages.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(117441550)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(117441550)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        // Summary:
        //     Indicates the type of this object. Visual Basic users should use the TypeName
        //     function, as the Type property is reserved in VBA (Visual Basic for Applications).
        [DispId(0)]
        ObjectTypeEnum Type
        {
            // Returns the object type of the view, read through IDispatch.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// The scale as the drawing shows it, e.g. "1:2".
        /// </summary>
        string ScaleString { get; }

        /// <summary>
        /// The model the view shows.
        /// </summary>
        DocumentDescriptor ReferencedDocumentDescriptor { get; }
        #endregion
    }
}
