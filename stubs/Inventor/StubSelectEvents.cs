// Stands in for Inventor.SelectEvents: picking in an interaction. Select does the user's pick: an
// entity that one of the filters lets through is handed to OnSelect while the interaction runs.
using System.Collections.Generic;
using System.Linq;

namespace Inventor.Stub
{
    public class StubSelectEvents : SelectEvents
    {
        private readonly StubInteractionEvents _interaction;

        public StubSelectEvents(StubInteractionEvents interaction)
        {
            _interaction = interaction;
        }

        public event SelectEventsSink_OnSelectEventHandler OnSelect;

        public List<SelectionFilterEnum> Filters { get; } = new List<SelectionFilterEnum>();

        public bool SingleSelectEnabled { get; set; }

        public void AddSelectionFilter(SelectionFilterEnum Filter) => Filters.Add(Filter);

        /// <summary>
        /// A pick is handed on and not kept, so there is nothing to clear.
        /// </summary>
        public void ResetSelections()
        {
        }

        /// <summary>
        /// False when the pick is not taken (interaction not running, or no filter fits).
        /// </summary>
        public bool Select(object entity)
        {
            if (!_interaction.IsRunning || !Filters.Any(f => Fits(f, entity)))
            {
                return false;
            }
            OnSelect?.Invoke(new StubObjectsEnumerator(entity), default(SelectionDeviceEnum), null, null, null);
            return true;
        }

        private static bool Fits(SelectionFilterEnum filter, object entity)
        {
            switch (filter)
            {
                case SelectionFilterEnum.kPartMeshFeatureFilter:
                    return entity is MeshFeature;
                case SelectionFilterEnum.kWorkPlaneFilter:
                    return entity is WorkPlane;
                case SelectionFilterEnum.kPartFeatureFilter:
                    return entity is PartFeature;
                default:
                    return false;
            }
        }
    }
}
