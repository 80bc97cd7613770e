#pragma warning disable 1591

namespace Inventor
{
    /// <summary>
    /// Provides access to the properties of an Autodesk Inventor application.
    /// The SoftwareVersion object exposes version information and extra information for the application.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("076C16D1-4994-11D4-9E0F-0010A4C72F07")]
    [System.Reflection.DefaultMember("Type")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    
    public interface SoftwareVersion
    {
        
        /// <summary>
        /// Returns the type for the SoftwareVersion object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        Inventor.ObjectTypeEnum Type
        {
            // DispId 0 marks Type as the default member, matching the DefaultMember attribute on
            // the interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
        }
        
        /// <summary>
        /// Returns the displayed string of the application version.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50345741)]
        string DisplayVersion
        {
            // The version string crosses the COM boundary as a BSTR and arrives as a managed
            // string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(50345741)]
            get;
        }
    }
}

#pragma warning restore 1591
