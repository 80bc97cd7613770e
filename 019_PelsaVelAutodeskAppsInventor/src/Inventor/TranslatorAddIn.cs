/*
 * COM dispatch interface to a host translator add-in, reduced to exporting a copy of an object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("6ECCBC87-A50D-11D4-8DE4-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface TranslatorAddIn
    {
        /// <summary>
        /// Writes SourceObject to TargetData using the context and options map, all three made
        /// through TransientObjects; SourceObject is passed as a plain IDispatch.
        /// </summary>
        [DispId(50343947)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SaveCopyAs([In][MarshalAs(UnmanagedType.IDispatch)] object SourceObject, [In][MarshalAs(UnmanagedType.Interface)] TranslationContext Context, [In][MarshalAs(UnmanagedType.Interface)] NameValueMap Options, [In][MarshalAs(UnmanagedType.Interface)] DataMedium TargetData);
    }
}
