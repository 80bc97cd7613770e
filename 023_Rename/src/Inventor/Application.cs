/*
 * Declares the COM dispatch interface for the host application, listing only the members this
 * add-in calls: active and open documents, version, project manager, caption, status bar text,
 * main window handle and language code. Each member is reached through late-bound IDispatch calls
 * keyed on its DispId, so those numbers must match the host's own definitions. TypeIdentifier
 * together with the Guid lets the runtime treat this interface as equivalent to the host's type of
 * the same identity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Inventor
{
    [Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [TypeIdentifier()]
    [CompilerGenerated()]
    [DefaultMember("Type")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application
    {
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(50331907)]
        Documents Documents
        {
            [DispId(50331907)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331956)]
        SoftwareVersion SoftwareVersion
        {
            [DispId(50331956)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50332002)]
        DesignProjectManager DesignProjectManager
        {
            [DispId(50332002)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// May be null when nothing is open; the rename action checks for that before reading any
        /// document structure.
        /// </summary>
        [DispId(50331905)]
        _Document ActiveDocument
        {
            [DispId(50331905)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-write, and the string crosses the COM boundary as a BSTR in both directions.
        /// </summary>
        [DispId(50331914)]
        string Caption
        {
            [DispId(50331914)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(50331914)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// Window handle of the main frame, carried as a 32-bit int.
        /// </summary>
        [DispId(50331946)]
        int MainFrameHWND
        {
            [DispId(50331946)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(50331962)]
        string StatusBarText
        {
            [DispId(50331962)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(50331962)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// The rename worker passes this code to CultureInfo.GetCultureInfo, so it has to be a
        /// culture name .NET recognises, or that call throws CultureNotFoundException.
        /// </summary>
        [DispId(50332044)]
        string LanguageCode
        {
            [DispId(50332044)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

       
    }
}
