using Inventor;
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.InventorDocuments;
using Hole.Color.Inv.ViewModels;
using System.Collections.Generic;

namespace Hole.Color.Inv.Actions
{
    internal abstract partial class ActionColor
    {
        protected InventorAddIn _addIn;
        protected ToleranceViewModel _toleranceViewModel;
        protected IList<string> _toleranceLimitFitsTypes;
        protected string _toleranceLimitFitsType;
        protected InventorPartDocument _document;
        protected SelectEvents _selectEvents;
        private InteractionEvents _interactionEvents;

        /// <summary>
        /// What a pick does; the action that picks gives its handler.
        /// </summary>
        protected virtual SelectEventsSink_OnSelectEventHandler SelectHandler => null;

        /// <summary>
        /// Lets the user pick features of the active part until the dialog is closed.
        /// </summary>
        protected void PickAndChange()
        {
            _document = new InventorPartDocument(_addIn.InventorApplication.ActiveDocument, null);
            _interactionEvents = _addIn.InventorApplication.CommandManager.CreateInteractionEvents();
            _selectEvents = _interactionEvents.SelectEvents;
            _selectEvents.AddSelectionFilter(SelectionFilterEnum.kPartFeatureFilter);
            _selectEvents.OnSelect += SelectHandler;
            _interactionEvents.Start();
        }

        /// <summary>
        /// Ends the picking and saves the records with the kind of fit chosen in the dialog.
        /// </summary>
        protected void CancelSelectionAndSave()
        {
            _selectEvents.OnSelect -= SelectHandler;
            _interactionEvents.Stop();
            _configurationsManager.SaveXMLFile(_toleranceViewModel.ToleranceConfigurations, _toleranceViewModel.TappedHoleConfigurations, _category,
                _toleranceViewModel.SelectedToleranceLimitFitsType, _library);
        }
    }
}
