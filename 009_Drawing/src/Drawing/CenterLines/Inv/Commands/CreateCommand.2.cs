/*
 * Runs centerline creation as a one-shot command. Start builds the create action on first use,
 * applies it to the active document only when that document is a drawing, and then stops.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Autodesk.Apps.Inventor.Extensions;
using Inventor;

namespace Drawing.CenterLines.Inv.Commands {
    public class CreateCommand : Command {
        /// <summary>
        /// Built on the first CallCreate and reused afterwards, so command runs and save-time calls
        /// share one instance.
        /// </summary>
        private CreateAction _createAction;

        public CreateCommand(InventorAddIn addIn) : base(addIn) {
        }

        public override void Start() {
            base.Start();

            CallCreate();

            Stop();
        }

        public void CallCreate() {
            if (_createAction == null)
                _createAction = new CreateAction((StandardAddInServer) AddIn);

            var doc = InventorApplication.ActiveDocument;
            // Any other document type, or no open document, is skipped silently.
            if (doc is DrawingDocument)
                _createAction.Create((DrawingDocument) doc);
        }
    }
}
