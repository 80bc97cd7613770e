using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Central command object of the host (Application.CommandManager). No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CommandManager
    {
        ControlDefinitions ControlDefinitions
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each call returns new interaction events; they run between Start and Stop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        InteractionEvents CreateInteractionEvents();
    }
}
