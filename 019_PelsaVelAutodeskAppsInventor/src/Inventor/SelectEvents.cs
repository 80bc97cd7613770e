using System.Runtime.InteropServices;

namespace Inventor
{
    public delegate void SelectEventsSink_OnSelectEventHandler(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View);

    /// <summary>
    /// Picking within an interaction (InteractionEvents.SelectEvents).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SelectEvents
    {
        void AddSelectionFilter(SelectionFilterEnum Filter);

        bool SingleSelectEnabled { get; set; }

        /// <summary>
        /// Clears what is selected, so the same object can be picked again.
        /// </summary>
        void ResetSelections();

        event SelectEventsSink_OnSelectEventHandler OnSelect;
    }
}
