// Stands in for Inventor.CommandControl: a button placed on a panel.
namespace Inventor.Stub
{
    public class StubCommandControl : CommandControl
    {
        public StubCommandControl(ControlDefinition controlDefinition, bool useLargeIcon, bool showText)
        {
            ControlDefinition = controlDefinition;
            UseLargeIcon = useLargeIcon;
            ShowText = showText;
        }

        public ControlDefinition ControlDefinition { get; }

        /// <summary>
        /// Read-only in this stub, while Inventor lets UseLargeIcon and ShowText be set.
        /// </summary>
        public bool UseLargeIcon { get; }

        public bool ShowText { get; }
    }
}
