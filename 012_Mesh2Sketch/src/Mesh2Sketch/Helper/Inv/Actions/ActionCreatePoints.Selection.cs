/*
 * Starts a single-pick selection in Inventor and ends it again. Pick creates the interaction,
 * filters it, hooks OnSelect and shows the prompt. CancelSelection unhooks and stops it, so it
 * needs a Pick first.
 */
using Inventor;

namespace Mesh2Sketch.Helper.Inv.Actions
{
    partial class ActionCreatePoints
    {
        private StandardAddInServer _addIn;

        private void Pick(string prompt, SelectionFilterEnum filter)
        {
            _interaction = _addIn.InventorApplication.CommandManager.CreateInteractionEvents();
            _selectEvents = _interaction.SelectEvents;
            _selectEvents.AddSelectionFilter(filter);
            _selectEvents.SingleSelectEnabled = true;
            _selectEvents.OnSelect += SelectEvents_OnSelect;
            _interaction.StatusBarText = prompt;
            _interaction.Start();
        }

        private void CancelSelection()
        {
            // Unhooking before Stop keeps a later Pick from adding a second handler.
            _selectEvents.OnSelect -= SelectEvents_OnSelect;
            _interaction.Stop();
        }
    }
}
