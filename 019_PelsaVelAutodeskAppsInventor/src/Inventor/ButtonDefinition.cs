using System.Runtime.InteropServices;

namespace Inventor
{
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler([In][MarshalAs(UnmanagedType.Interface)] NameValueMap Context);

    /// <summary>
    /// A button command; the host raises OnExecute when the user clicks one of its controls.
    /// No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ButtonDefinition : ControlDefinition
    {
        bool Pressed { get; set; }

        event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
    }
}
