/*
 * COM dispatch interface for a translation context, exposing only its I/O mechanism type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("6BA435D9-BBD6-11D4-8DE6-0010B541CAA8")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TranslationContext
    {
        /// <summary>
        /// Readable and writable; callers set it on a context from
        /// TransientObjects.CreateTranslationContext.
        /// </summary>
        [DispId(50350593)]
        IOMechanismEnum Type { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(50350593)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(50350593)] set; }
    }
}
