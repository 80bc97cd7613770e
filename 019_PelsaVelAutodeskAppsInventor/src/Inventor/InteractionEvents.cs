using System.Runtime.InteropServices;

namespace Inventor
{
    public delegate void InteractionEventsSink_OnTerminateEventHandler();

    public delegate void InteractionEventsSink_OnHelpEventHandler([In] EventTimingEnum BeforeOrAfter, [In][MarshalAs(UnmanagedType.Interface)] NameValueMap Context, out HandlingCodeEnum HandlingCode);

    /// <summary>
    /// Mouse and keyboard interaction of a command, running between Start and Stop. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface InteractionEvents
    {
        void Start();

        void Stop();

        event InteractionEventsSink_OnTerminateEventHandler OnTerminate;

        event InteractionEventsSink_OnHelpEventHandler OnHelp;

        SelectEvents SelectEvents { get; }

        string StatusBarText { get; set; }

        void SetCursor(CursorTypeEnum CursorType, object CursorData = null, object HotSpot = null);
    }
}
