using System.Runtime.InteropServices;

namespace Inventor
{
    public delegate void SelectEventsSink_OnSelectEventHandler([In][MarshalAs(UnmanagedType.Interface)] ObjectsEnumerator JustSelectedEntities, [In] SelectionDeviceEnum SelectionDevice, [In][MarshalAs(UnmanagedType.Interface)] Point ModelPosition, [In][MarshalAs(UnmanagedType.Interface)] Point2d ViewPosition, [In][MarshalAs(UnmanagedType.Interface)] View View);

    /// <summary>
    /// The picks of an interaction (InteractionEvents.SelectEvents). No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SelectEvents
    {
        void AddSelectionFilter(SelectionFilterEnum Filter);

        /// <summary>
        /// Clears what is selected, so the same object can be picked again.
        /// </summary>
        void ResetSelections();

        event SelectEventsSink_OnSelectEventHandler OnSelect;
    }
}
