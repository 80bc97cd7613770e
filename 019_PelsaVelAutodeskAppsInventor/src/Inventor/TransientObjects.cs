/*
 * COM dispatch interface to the host's factory for transient helper objects. Its three products
 * are the context, target medium and options map that TranslatorAddIn.SaveCopyAs takes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("6BA435D7-BBD6-11D4-8DE6-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface TransientObjects
    {

        /// <summary>
        /// Feeds the Context argument of SaveCopyAs; its Type property is set before use.
        /// </summary>
        [DispId(50350337)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TranslationContext CreateTranslationContext();

        /// <summary>
        /// Feeds the TargetData argument of SaveCopyAs.
        /// </summary>
        [DispId(50350338)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMedium CreateDataMedium();

        /// <summary>
        /// Feeds the Options argument of SaveCopyAs.
        /// </summary>
        [DispId(50350339)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NameValueMap CreateNameValueMap();
    }
}
