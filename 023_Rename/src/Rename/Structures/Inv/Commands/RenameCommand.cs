/*
 * Command that opens the rename options dialog when started: it creates the dialog once, refreshes
 * its model list, shows it modally and stops itself once the dialog closes, while Dispose releases
 * the dialog.
 */
using System;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;

namespace Rename.Structures.Inv.Commands
{
    public class RenameCommand : Command
    {
        ZALTERODlgRenameOptions _actionDlg;

        public RenameCommand(InventorAddIn addIn) : base(addIn) { }

        #region ICommand Members

        public override void Start()
        {
            base.Start();
            StandardAddInServer._logger.Info(System.Environment.NewLine + System.Environment.NewLine + "Creating dialog starts.");

            // The dialog is kept between runs, so RefreshModels reloads the current documents each
            // time.
            if (_actionDlg == null)
            {
                _actionDlg = new ZALTERODlgRenameOptions(AddIn);
            }
			_actionDlg.RefreshModels();         
			_actionDlg.ShowDialog();
			
            StandardAddInServer._logger.Info("Dialog closed.");
            Stop();
        }

        #endregion

        #region IDispose

        internal void Dispose()
        {
            if (_actionDlg != null) _actionDlg.Dispose();
        }

        #endregion
    }
}
