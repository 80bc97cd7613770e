namespace BOM.Thumb_Export.Inv.Commands
{
    using System.Windows.Forms;
    using PelsaVel.Autodesk.Apps.Inventor;
    using PelsaVel.Autodesk.Apps.Inventor.Commands;

    /// <summary>
    /// Opens the dialog for exporting the parts lists to Excel.
    /// </summary>
    public class ExportCommand : Command
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportCommand"/> class.
        /// </summary>
        /// <param name="addIn">The add-in the command belongs to.</param>
        public ExportCommand(InventorAddIn addIn)
            : base(addIn)
        {
        }

        /// <summary>
        /// Invokes the Start on the inherited class
        /// </summary>
        public override void Start()
        {
            base.Start();

            StandardAddInServer._logger.Info("Creating dialog starts.");
            CSBOMExportDialog rDlg = new CSBOMExportDialog(AddIn);
            // Show is modeless and returns at once, so the command stops when the dialog closes.
            rDlg.FormClosed += (s, e) =>
            {
                StandardAddInServer._logger.Info("Dialog closed.");

                Stop();
            };
            rDlg.Show();
        }
    }
}
