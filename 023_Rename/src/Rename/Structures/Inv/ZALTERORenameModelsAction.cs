/*
 * Renames every model and drawing read from the active Inventor document. The constructor loads
 * that document into a ZALTEROInventorStructure, which all other methods share: they list its
 * documents, build new names from the dialog's options and check for duplicates. RenameAction runs
 * Work on a BackgroundWorker behind a modal progress dialog; Work renames models first, then
 * drawings, OnProgress forwards its reports to the dialog, and OnWorkCompleted closes it.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Inventor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Rename.Structures.Inv
{
    public partial class ZALTERORenameModelsAction 
    {
        ZALTEROInventorStructure _cStruct;
        List<ZALTERODocument> _acSortedDocs;
        ZALTERODlgRenameOptions _cDlg;
        ZALTERODlgProgress _cPrgDlg;
        InventorAddIn _addIn;

        public ZALTERORenameModelsAction(ZALTERODlgRenameOptions cDlg, InventorAddIn addIn)
        {
            _cDlg = cDlg;
            _addIn = addIn;
            _cStruct = null;
            _cPrgDlg = null;
            _acSortedDocs = null;

            // The structure is created even without an active document, so _cStruct is never null
            // after construction and later calls then use a structure that never read a document.
            _cStruct = new ZALTEROInventorStructure(addIn.InventorApplication);
            Document doc = addIn.InventorApplication.ActiveDocument;
            if (doc == null)
            {
                StandardAddInServer.MsgBox(string.Format(Properties.Resources.OpenPartOrAssembly, new object[0]), false, null);
            }
            else
                _cStruct.Read(doc);
        }

        /// <summary>
        /// Returns the sorted models followed by the drawings in one bindable list; if there are
        /// drawings but no model list, a fresh list holds them, and if both are null the result is
        /// null.
        /// </summary>
        public BindingList<ZALTERODocument> GetModelsAsBindingListWithDrawings()
        {
            if (_cStruct != null)
			{
				BindingList<ZALTERODocument> acDocs = _cStruct.GetSortedDocumentsWithoutDrawings();
                List<ZALTERODrawingDocument> acDwgs = _cStruct.DrawingDocuments();

                if (acDocs == null && acDwgs != null)
                {
                    acDocs = new BindingList<ZALTERODocument>();
                }
				
                if (acDwgs != null)
                foreach (ZALTERODrawingDocument doc in acDwgs)
                {
                    acDocs.Add(doc as ZALTERODocument);
                }

                return acDocs;
            }
            else
                return null;
        }

        public bool CreateNewNames()
        {
            return _cStruct.CreateNewNames(_cDlg);
        }

        public string CheckDubleNames()
        {
            return _cStruct.ExistsDubleName();
        }

        public void RenameAction()
        {
            try
            {
                StandardAddInServer._logger.Info("Renaming models starts...");

                BackgroundWorker bw = new BackgroundWorker();
                _cPrgDlg = new ZALTERODlgProgress(bw, _addIn.InventorApplication, true);

                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;

                bw.DoWork += new DoWorkEventHandler(Work);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkCompleted);
                bw.ProgressChanged += new ProgressChangedEventHandler(OnProgress);

                // RunWorkerAsync starts Work before ShowDialog blocks; the dialog stays open until
                // OnWorkCompleted closes it and is then disposed here. Setup exceptions land in
                // the catch below, while exceptions inside Work reach OnWorkCompleted as e.Error.
                bw.RunWorkerAsync();
                _cPrgDlg.ShowDialog();
                _cPrgDlg.Dispose();
            }
            catch (Exception e)
            {
                StandardAddInServer.MsgBox(e.Message, true, null);
            }            
        }

        private void Work(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = sender as BackgroundWorker;
            // Both cultures of the worker thread are set from Inventor's language code, so
            // resource strings and formatting used in Work follow that language.
            CultureInfo myCIintl = CultureInfo.GetCultureInfo(_addIn.InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = myCIintl;
            Thread.CurrentThread.CurrentCulture = myCIintl;

            // Kept in a field because the drawing loop below hands it to each drawing's Rename.
            _acSortedDocs = _cStruct.GetSortedDocumentsWithoutDrawings().ToList();
            int iMax = _acSortedDocs.Count;

            // With an evaluation license, more than 10 models ends Work after a message box,
            // before anything is renamed; drawings are skipped as well.
            if (iMax > 10 && _addIn.IsEvaluationLicense)
            {
                DialogResult res = MessageBox.Show(string.Format(Properties.Resources.ToManyFilesForEvaluationVersion, 10), Properties.Resources.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            foreach (ZALTERODocument document in _acSortedDocs)
            {
                // Cancellation is checked once per model, before it is processed; setting e.Cancel
                // makes RunWorkerCompleted report Cancelled.
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                ((BackgroundWorker)sender).ReportProgress(GetPercentComplete(iMax, (document.ID + 1)), document.OldFullName);

                bool isInList = false;
                string newName = document.DisplayName;

                StandardAddInServer._logger.Info("Renaming for {0} to {1} (ID {2}) ...", document.OldFullName, newName, document.ID);

                // A model is skipped when another model with the same new display name and the
                // same old full name was already renamed; entries with a null DisplayName never
                // count as a match.
                foreach (ZALTERODocument oldDoc in _acSortedDocs)
                {
                    if (oldDoc.DisplayName == null) continue;

                    if (document != oldDoc)
                    {
                        if (oldDoc.DisplayName.Equals(newName) && 
                            oldDoc.OldFullName.Equals(document.OldFullName) &&
                            oldDoc.FileRenamed == true)
                        {
                            isInList = true;
                            break;
                        }
                    }
                }

                if (isInList == false)
                {
                    document.Rename(_cDlg.CopyDeselectedChecked, _cDlg.ChnageIpropChecked);
                }
                else
                {
                    StandardAddInServer._logger.Info("Done Document:   ID: {0}   NotNamedTo: {1} Name already exists.", document.ID, newName);
                }
                StandardAddInServer._logger.Info("");
                ((BackgroundWorker)sender).ReportProgress(GetPercentComplete(iMax, (document.ID + 1)), Properties.Resources.OldNameUsed);
            }
            //---------------------------------------
            // RENAME DRAWINGS
            //---------------------------------------

            List<ZALTERODrawingDocument> acDwgs = _cStruct.DrawingDocuments();
            if (acDwgs == null || acDwgs.Count == 0)
                return;

            // Unlike models, a drawing is skipped whenever any other drawing shares its
            // DisplayName, renamed or not, so each drawing of a repeated name is left unchanged.
            foreach (ZALTERODrawingDocument docDrw in acDwgs)
            {
                bool isInList = false;
                string newName = docDrw.DisplayName;

                foreach (ZALTERODrawingDocument oldDoc in acDwgs)
                {
                    if (oldDoc.DisplayName == null) continue;

                    if (docDrw != oldDoc)
                    {
                        if (oldDoc.DisplayName.Equals(newName))
                        {
                            isInList = true;
                            break;
                        }
                    }
                }

                if (isInList == false)
                {
                    docDrw.Rename(_acSortedDocs, _cDlg.CopyDeselectedChecked, _cDlg.ChnageIpropChecked);
                }
                else
                {
                    StandardAddInServer._logger.Info("Done Document:   ID: {0}   NotNamedTo: {1} Name already exists.", docDrw.ID, newName);
                }
            }
        }

        /// <summary>
        /// Moves the bar to the reported percentage and shows the UserState text, which Work sets
        /// to the current file name or a resource message.
        /// </summary>
        private void OnProgress(object sender, ProgressChangedEventArgs e)
        {
            int iPos = e.ProgressPercentage;
            _cPrgDlg.SetProgress(iPos);
            _cPrgDlg.SetFileName(e.UserState.ToString());
        }

        /// <summary>
        /// Closing the dialog ends the ShowDialog call in RenameAction; then a cancelled run shows
        /// the Aborted message, and an exception from Work shows Canceled followed by its message.
        /// </summary>
        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _cPrgDlg.Close();
            if (e.Cancelled)
            {
                _cPrgDlg.SetFileName(Rename.Structures.Inv.Properties.Resources.Aborted);
                StandardAddInServer.MsgBox(Rename.Structures.Inv.Properties.Resources.Aborted, false, null);
            }
            else if (e.Error != null)
            {
                _cPrgDlg.SetFileName(Rename.Structures.Inv.Properties.Resources.Canceled);
                StandardAddInServer.MsgBox(Rename.Structures.Inv.Properties.Resources.Canceled + e.Error.Message, false, null);
            }
            else if (e.Result != null)
            {
                StandardAddInServer.MsgBox(Rename.Structures.Inv.Properties.Resources.Warning + e.Error.Message, false, null);
            }
        }

        /// <summary>
        /// Truncates rather than rounds: Work passes the model count and ID + 1, so with 3 models
        /// and ID 0 this gives 1 / 3 * 100 = 33.33, returned as 33.
        /// </summary>
        private int GetPercentComplete(int iCount, int iActCount)
        {
            float fPos = ((float)iActCount) / ((float)iCount) * 100;
            return ((int)fPos);
        }
    }
}
