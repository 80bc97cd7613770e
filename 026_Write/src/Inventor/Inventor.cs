/*
 * Declares the host application's COM object model as the add-in sees it: the application, three
 * document kinds, a save-event handler signature and two event enums. Every interface is
 * dispatch-only, so each member call goes to the live COM object through IDispatch by its DispId,
 * and the runtime supplies all the bodies. TypeIdentifier lets the runtime treat these local
 * declarations as equivalent to the same COM types declared elsewhere, matched by GUID or by the
 * scope and name given.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Inventor
{
    /// <summary>
    /// Handle to the running host application; ZALTEROWriteAction takes one in its constructor and
    /// stores it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Type")]
    [ComImport()]
    [TypeIdentifier()]
    [Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    public interface Application
    {
        /// <summary>
        /// DispId 0 is the IDispatch default-value ID, matching DefaultMember("Type") above, so
        /// late-bound code that reads the object itself gets this type tag.
        /// </summary>
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x03000134)]
        SoftwareVersion SoftwareVersion
        {
            [DispId(0x03000134)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x03000112)]
        ApplicationEvents ApplicationEvents
        {
            [DispId(0x03000112)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x0300010A)]
        string Caption
        {
            [DispId(0x0300010A)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [DispId(0x0300010A)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(0x03000132)]
        bool SilentOperation
        {
            [DispId(0x03000132)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(0x03000132)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(0x0300018C)]
        string LanguageCode
        {
            // Only a getter is declared, so the language code cannot be set through this
            // interface.
            [DispId(0x0300018C)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Signature that a save-document handler must match. HandlingCode is an out parameter, so
    /// every handler has to assign it before returning. BeforeOrAfter tells which phase of the save
    /// is being reported.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ApplicationEventsSink_OnSaveDocumentEventHandler")]
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler([In()][MarshalAs(UnmanagedType.Interface)] _Document DocumentObject, [In()] EventTimingEnum BeforeOrAfter, [In()][MarshalAs(UnmanagedType.Interface)] NameValueMap Context, [Out()] out HandlingCodeEnum HandlingCode);

    /// <summary>
    /// Only the type tag is declared here. ZALTEROWriteAction uses this interface solely in an is
    /// test, which asks the COM object whether it supports this GUID.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Type")]
    [ComImport()]
    [TypeIdentifier()]
    [Guid("29F0D465-C114-11D2-B77F-0060B0F159EF")]
    public interface AssemblyDocument
    {
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }

    /// <summary>
    /// Common document view: ZALTEROWriteAction reads FullFileName for logging and uses
    /// PropertySets to reach iProperty sets by name.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    [TypeIdentifier()]
    [Guid("70109AA1-63C1-11D2-B78B-0060B0EC020B")]
    [DefaultMember("Type")]
    public interface Document
    {
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x03000202)]
        string FullFileName
        {
            [DispId(0x03000202)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [DispId(0x03000202)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Indexing this collection by a set name, as ZALTEROWriteAction does, yields one
        /// PropertySet.
        /// </summary>
        [DispId(0x0300021F)]
        PropertySets PropertySets
        {
            [DispId(0x0300021F)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Type")]
    [ComImport()]
    [TypeIdentifier()]
    [Guid("29F0D467-C114-11D2-B77F-0060B0F159EF")]
    public interface DrawingDocument
    {
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }

    /// <summary>
    /// These values cross COM as plain integers, so they must stay identical to the host's;
    /// renaming a member is harmless, but renumbering one is not.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.EventTimingEnum")]
    [Guid("0B18EEF4-8293-11D2-B770-0060B0F159EF")]
    public enum EventTimingEnum
    {
        kBefore = 4097,
        kAfter = 4098,
        kAbort = 4099
    }

    /// <summary>
    /// A handler reports its outcome through one of these in the delegate's out parameter; as with
    /// EventTimingEnum, only the numbers matter to the host.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.HandlingCodeEnum")]
    [Guid("70109AAE-63C1-11D2-B78B-0060B0EC020B")]
    public enum HandlingCodeEnum
    {
        kEventHandled = 513,
        kEventNotHandled = 514,
        kEventCanceled = 515
    }
}
