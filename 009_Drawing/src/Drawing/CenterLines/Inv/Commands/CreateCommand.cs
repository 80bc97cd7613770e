/*
 * Creates centerlines on the active drawing: starting the command builds its CreateAction once,
 * runs it on the active document only when that is a drawing, then stops the command right away.
 * The save handler in StandardAddInServer also calls CallCreate.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using Drawing.CenterLines.Inv.Properties;
using Drawing.CenterLines.Inv.ViewModels;
using Drawing.CenterLines.Inv.Views;
using Inventor;

namespace Drawing.CenterLines.Inv.Commands
{
    public partial class CreateCommand : Command
    {
        private CreateAction _createAction;

        public CreateCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        /// <summary>
        /// One-shot command: base.Start, the work itself and Stop all run within this call, so the
        /// command never stays active waiting for input.
        /// </summary>
        public override void Start()
        {
            base.Start();
            CallCreate();
            Stop();
        }
        public void CallCreate()
        {
            // The action is built on first use and then reused by every later button press and
            // save event.
            if (_createAction == null) _createAction = new CreateAction((StandardAddInServer)AddIn);
            Document document = InventorApplication.ActiveDocument;
            // A part, assembly or no open document fails this test, and nothing happens.
            if (document is DrawingDocument)
            {
                _createAction.Create((DrawingDocument)document);
            }
        }
    }
}
