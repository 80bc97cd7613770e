// Stands in for Inventor.CommandControls: the controls (buttons) of a ribbon panel.
namespace Inventor.Stub
{
    public class StubCommandControls : StubCollection<StubCommandControl>, CommandControls
    {
        public StubCommandControls() : base(c => c.ControlDefinition.InternalName)
        {
        }

        public CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var control = new StubCommandControl(ButtonDefinition, UseLargeIcon, ShowText);
            var target = Items.FindIndex(c => c.ControlDefinition.InternalName == TargetControlInternalName);
            Items.Insert(target < 0 ? Items.Count : InsertBeforeTargetControl ? target : target + 1, control);
            return control;
        }
    }
}
