// Stands in for Inventor.SelectEvents: Select does what the user's pick does.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubSelectEvents : SelectEvents
    {
        public event SelectEventsSink_OnSelectEventHandler OnSelect;

        public List<SelectionFilterEnum> Filters { get; } = new List<SelectionFilterEnum>();

        public List<object> Selected { get; } = new List<object>();

        public void AddSelectionFilter(SelectionFilterEnum Filter)
        {
            Filters.Add(Filter);
        }

        public void ResetSelections()
        {
            Selected.Clear();
        }

        /// <summary>
        /// Picks the entities: they are selected and OnSelect tells of them.
        /// </summary>
        public void Select(params object[] entities)
        {
            Selected.AddRange(entities);
            OnSelect?.Invoke(new StubObjectCollection(entities), default(SelectionDeviceEnum), null, null, null);
        }
    }
}
