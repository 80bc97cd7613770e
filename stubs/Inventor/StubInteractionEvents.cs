// Stands in for Inventor.InteractionEvents: a command's interaction, running between Start and Stop.
namespace Inventor.Stub
{
    public class StubInteractionEvents : InteractionEvents
    {
        public event InteractionEventsSink_OnTerminateEventHandler OnTerminate;

        public event InteractionEventsSink_OnHelpEventHandler OnHelp;

        public StubInteractionEvents()
        {
            SelectEvents = new StubSelectEvents(this);
        }

        public bool IsRunning { get; private set; }

        public SelectEvents SelectEvents { get; }

        public string StatusBarText { get; set; }

        public CursorTypeEnum Cursor { get; private set; }

        public void SetCursor(CursorTypeEnum CursorType, object CursorData = null, object HotSpot = null)
        {
            Cursor = CursorType;
        }

        public void Start()
        {
            IsRunning = true;
        }

        public void Stop()
        {
            IsRunning = false;
        }

        /// <summary>
        /// Ends the interaction as the user's Esc does.
        /// </summary>
        public void Terminate()
        {
            OnTerminate?.Invoke();
        }
    }
}
