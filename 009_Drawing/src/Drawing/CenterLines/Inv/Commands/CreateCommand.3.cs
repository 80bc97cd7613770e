/*
 * Runs centre-line creation on the active Inventor drawing as a one-shot command.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using DocumentManagement;
using Inventor;

namespace Drawing.CenterLines.Inv.Commands
{
    public partial class CreateCommand : Command
    {
        public CreateCommand(InventorAddIn addIn)
            : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            CallCreate();
            Stop();
        }
        public void CallCreate()
        {
            // The action is built on first use and then kept, so later calls reuse it, including
            // calls from the save handler. The cast assumes the add-in is a StandardAddInServer.
            if (_createAction == null)
                _createAction = new CreateAction((StandardAddInServer)AddIn);

            Document document = InventorApplication.ActiveDocument;
            // Any other document type is skipped silently.
            if (document is DrawingDocument)
            {
                _createAction.Create((DrawingDocument)document);
            }
        }
    }
}
