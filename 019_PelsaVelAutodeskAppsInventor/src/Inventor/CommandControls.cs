using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The controls of a ribbon panel. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CommandControls
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandControl AddButton([In][MarshalAs(UnmanagedType.Interface)] ButtonDefinition ButtonDefinition, [In] bool UseLargeIcon = false, [In] bool ShowText = true, [In][MarshalAs(UnmanagedType.BStr)] string TargetControlInternalName = "", [In] bool InsertBeforeTargetControl = false);
    }
}
