using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A control placed on a ribbon panel for a control definition. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CommandControl
    {
        ControlDefinition ControlDefinition
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
