/*
 * Gives access to Inventor's ribbons through IDispatch; Activate adds the Toolbox tab to them and
 * Deactivate removes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("3AF77BAF-EECD-4301-823D-9B604FE5C176")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface UserInterfaceManager
    {
        /// <summary>
        /// Walked in full by Deactivate, and by Activate when licensed.
        /// </summary>
        [DispId(50388241)]
        Ribbons Ribbons
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50388241)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        InterfaceStyleEnum InterfaceStyle { get; }
    }
}
