/*
 * Exposes the running Inventor's version through IDispatch; Activate logs its display string when
 * loading and again when it refuses the version.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("076C16D1-4994-11D4-9E0F-0010A4C72F07")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Type")]
    public interface SoftwareVersion
    {
        /// <summary>
        /// Marked as the default member, which COM reaches through DispId 0.
        /// </summary>
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// A display string, logged as is; nothing here parses it into a number.
        /// </summary>
        [DispId(50345741)]
        string DisplayVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50345741)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

}
