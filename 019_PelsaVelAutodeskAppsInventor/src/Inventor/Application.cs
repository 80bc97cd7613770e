namespace Inventor
{
    /// <summary>
    /// This is a local COM interface declaration. The GUID and dispatch ids must match those of the
    /// Inventor type library, or calls fail at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Type")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface Application
    {
        /// <summary>
        /// Property access goes through IDispatch using these ids, so renaming members here does
        /// not change behaviour, but changing an id does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331956)]
        SoftwareVersion SoftwareVersion
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331956)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Type is the default member, so the object itself evaluates to its object type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        ObjectTypeEnum Type
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(50331949)]
        CommandManager CommandManager
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331949)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// AddCommand in UIManager uses this to reach the ribbons.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331990)]
        UserInterfaceManager UserInterfaceManager
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331990)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
