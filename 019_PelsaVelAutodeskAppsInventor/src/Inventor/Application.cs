/*
 * Declares the late-bound COM interface of the Inventor application object that the add-in
 * receives in Activate, so managed code can call it. Calls go through IDispatch, and each member
 * is reached by the DispId on its declaration. The runtime wraps the returned COM objects so the
 * add-in can reach version information, the user interface manager, documents and other services.
 * The add-in releases these COM references itself, as Deactivate does with the application through
 * Utilities.ReleaseComObject.
 */
namespace Inventor
{
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM type instead of defining a
    /// new one. InterfaceIsIDispatch makes every call late-bound, so the DispIds, not the member
    /// order, select the member Inventor runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Type")]
    public interface Application
    {
        /// <summary>
        /// Read by CheckInventorVersion, which compares DisplayVersion against the targeted version
        /// by prefix, e.g. "2017" matches any display version starting with those characters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331956)]
        SoftwareVersion SoftwareVersion
        {
            // The accessor has no managed body; InternalCall leaves its implementation to COM
            // interop, and the return is marshalled as a COM interface pointer wrapped in a
            // runtime callable wrapper.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331956)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0 is the COM default-member ID, which matches the DefaultMember attribute naming
        /// this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        ObjectTypeEnum Type
        {
            // Returns an enum, so unlike the object-valued getters it carries no interface
            // marshalling attribute.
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
        /// UIManager.AddCommand reads this to check InterfaceStyle and to fetch ribbons by name
        /// before it places buttons.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331990)]
        UserInterfaceManager UserInterfaceManager
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331990)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The document that has the focus; null when no document is open.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331905)]
        _Document ActiveDocument
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331905)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A read-write string; both directions are marshalled as BSTR, the COM string type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331914)]
        string Caption
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331914)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In attribute marks the value as passed only into Inventor, with nothing copied
            // back.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331914)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only: only a getter is declared, so assigning to it does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50332044)]
        string LanguageCode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50332044)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// An object-valued getter marshalled as an interface pointer, like the other service
        /// properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331922)]
        ApplicationEvents ApplicationEvents
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331922)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Also returned as a wrapped COM interface and reached through IDispatch, like this one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331959)]
        TransientGeometry TransientGeometry
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331959)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(50331907)]
        Documents Documents
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331907)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(50332002)]
        DesignProjectManager DesignProjectManager
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50332002)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The main window handle is declared as a 32-bit int, not IntPtr; code that passes it to
        /// handle-typed APIs converts it first, e.g. new IntPtr(value).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331946)]
        int MainFrameHWND
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331946)]
            get;
        }

        /// <summary>
        /// A read-write BSTR like Caption; the setter's value only goes in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331962)]
        string StatusBarText
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331962)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331962)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A plain bool property with no marshalling attribute, so the interop default for bool
        /// applies to both get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50331954)]
        bool SilentOperation
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331954)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(50331954)]
            set;
        }

        /// <summary>
        /// The libraries of materials and appearances.
        /// </summary>
        AssetLibraries AssetLibraries
        {
            // Only the return marshalling is declared here; the value arrives as a COM interface
            // pointer.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The material library in use.
        /// </summary>
        AssetLibrary ActiveMaterialLibrary { get; }

        /// <summary>
        /// A method rather than a property: the DispId selects it and each argument goes in only,
        /// with Title sent as BSTR. Callers that omit AllowCancel or HWND pass false and 0 from the
        /// C# defaults.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50332034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ProgressBar CreateProgressBar([System.Runtime.InteropServices.In] bool DisplayInStatusBar, [System.Runtime.InteropServices.In] int NumberOfSteps, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.In] bool AllowCancel = false, [System.Runtime.InteropServices.In] int HWND = 0);

        /// <summary>
        /// Creates an Inventor file dialog.
        /// </summary>
        void CreateFileDialog(out FileDialog Dialog);

        /// <summary>
        /// Declared with no interop attributes, so the interface defaults apply to this get-only
        /// property.
        /// </summary>
        TransientObjects TransientObjects { get; }

        /// <summary>
        /// Get-only like TransientObjects; no setter is declared.
        /// </summary>
        ApplicationAddIns ApplicationAddIns { get; }
    }
}
