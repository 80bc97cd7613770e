/*
 * Creates or updates the table on the active drawing. The ribbon entry reuses one lazily built
 * TableAction and works on the active sheet only. The boolean entry builds a fresh TableAction
 * each call and can cover all sheets.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Inventor;

namespace FitSize.Table.Inv.Commands
{
    /// <summary>
    /// Command for sheet table.
    /// </summary>
    public partial class TableCommand : Command
    {
        /// <summary>
        /// Built on the first ribbon Start and reused by later ribbon starts; the Start(bool)
        /// overload does not use it.
        /// </summary>
        private TableAction _tableAction;

        public TableCommand(InventorAddIn addIn)
            : base(addIn)
        {
        }

        /// <summary>
        /// Starts the command for only active sheet.
        /// </summary>
        public override void Start()
        {
            base.Start();
            try
            {
                if (_tableAction == null)
                    _tableAction = new TableAction((StandardAddInServer)AddIn);
                Document doc = InventorApplication.ActiveDocument;
                // Parts, assemblies, or no active document all fail this test, and the command
                // then does nothing.
                if (doc is DrawingDocument)
                {
                    _tableAction.CreateOrUpdate((DrawingDocument)doc, false);
                }
            }
            finally
            {
                // The finally block makes Stop run even when CreateOrUpdate throws.
                Stop();
            }
        }

        /// <summary>
        /// The save handler calls this with true. It does not call the base Start or Stop.
        /// </summary>
        public void Start(bool bForAllSheets)
        {
            TableAction tableAction = new TableAction((StandardAddInServer)AddIn);
            Document doc = InventorApplication.ActiveDocument;
            if (doc is DrawingDocument)
            {
                tableAction.CreateOrUpdate((DrawingDocument)doc, bForAllSheets);
            }
        }
    }
}
