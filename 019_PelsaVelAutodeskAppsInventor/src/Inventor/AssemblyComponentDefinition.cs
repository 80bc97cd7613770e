/*
 * Declares the COM dispatch interface for an assembly's component definition, giving access to its
 * component occurrences and to the assembly document that owns it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [CompilerGenerated()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("AA044AA1-D685-11D3-B7A0-0060B0F159EF")]
    [ComImport()]
    public interface AssemblyComponentDefinition
    {
        /// <summary>
        /// Reached through IDispatch by this dispatch id; the getter returns an interface pointer.
        /// </summary>
        [DispId(67113268)]
        ComponentOccurrences Occurrences
        {
            [DispId(67113268)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }        

        /// <summary>
        /// The assembly the definition belongs to.
        /// </summary>
        AssemblyDocument Parent { get; }
    }
}
