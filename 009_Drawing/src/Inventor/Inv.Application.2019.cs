using System.Reflection;
using System.Runtime.CompilerServices;

namespace Inventor
{
    // Summary:
    //     Returns a reference to the currently running instance of Inventor ("this" to
    //     Inventor). Calling methods on the Inventor application object is how Inventor
    //     external automation is performed. More than one instance of Inventor might be
    //     running on a single machine so you must have a mechanism to determine which
    //     Inventor object to automate. The Add-In that you are going to automate is passed
    //     a reference to an instance of Inventor when it is created. All newly created
    //     Inventor documents and custom command objects are owned by this instance of
    //     Inventor.

    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [System.Reflection.DefaultMember("Type")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application
    {
        #region Methods

        #endregion
        
        #region Properties

        // Summary:
        //     Indicates the type of this object. Visual Basic users should use the TypeName
        //     function, as the Type property is reserved in VBA (Visual Basic for Applications).
        [System.Runtime.InteropServices.DispId(0)]
        ObjectTypeEnum Type
        {
            // COM dispatch getter that the runtime implements. The DispId, not the member order,
            // selects the call.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
        }

        // Summary:
        //     This object represents the application level version information.
        [System.Runtime.InteropServices.DispId(50331956)]
        SoftwareVersion SoftwareVersion
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(50331956)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Summary:
        //     Provides access to the ApplicationEvents object. This object provides access
        //     to all of the events that can occur in an Inventor application session.
        [System.Runtime.InteropServices.DispId(50331922)]
        ApplicationEvents ApplicationEvents
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(50331922)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The document that currently has focus in Inventor. It may be a part, an assembly or a
        /// drawing, so callers must check its type before treating it as a drawing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50331905)]
        _Document ActiveDocument
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(50331905)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The main window caption, which can be read and written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50331914)]
        string Caption
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(50331914)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(50331914)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The UI language code of the running Inventor, as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50332044)]
        string LanguageCode {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(50332044)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

        }
        
       

        #endregion
    }
}
