using Inventor;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    public abstract partial class InteractionCommand
    {
        /// <summary>
        /// Creates and starts the interaction events; Inventor then routes its terminate and help
        /// events to OnTerminate and OnHelp.
        /// </summary>
        protected void StartInteraction(string internalName)
        {
            AddIn.Log("Starting interaction: {0}", internalName);
            _interactionEvents = InventorApplication.CommandManager.CreateInteractionEvents();
            _interactionEvents.OnTerminate += OnTerminate;
            _interactionEvents.OnHelp += OnHelp;
            _interactionEvents.Start();
        }

        /// <summary>
        /// Stops and releases the interaction events, if any are running.
        /// </summary>
        protected void StopInteraction()
        {
            if (_interactionEvents == null)
            {
                return;
            }

            _interactionEvents.OnTerminate -= OnTerminate;
            _interactionEvents.OnHelp -= OnHelp;
            _interactionEvents.Stop();
            Utilities.ReleaseComObject(ref _interactionEvents);
        }
    }
}
