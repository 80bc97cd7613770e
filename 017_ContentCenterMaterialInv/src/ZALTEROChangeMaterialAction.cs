/*
 * Changes the material of checked Content Center parts in the active Inventor assembly. The
 * constructor reads the assembly structure, or shows a message when the active document is not an
 * assembly. The dialog uses the tree, material list and checking methods to build its view.
 * ChangeAction runs Work on a BackgroundWorker behind a modal progress dialog. Work replaces the
 * material part by part and saves each parent document when its parts are done, if any replacement
 * succeeded, while OnProgress and OnWorkCompleted update and close the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using ZALTERODlgProgress = Rename.Structures.Inv.ZALTERODlgProgress;

namespace ContentCenter.Material.Inv
{
    public class ZALTEROChangeMaterialAction
    {
        private Inventor.Application _cInvAppl;

        private ZALTEROInventorStructure _cStruct;

        private ZALTERODlgChangeMaterial _cDlg;

        private ZALTERODlgProgress _cPrgDlg;

        public ZALTEROChangeMaterialAction(ZALTERODlgChangeMaterial cDlg, Inventor.Application cInventorApplication)
        {
            _cDlg = cDlg;
            _cPrgDlg = null;
            _cInvAppl = cInventorApplication;
            _cStruct = new ZALTEROInventorStructure(_cInvAppl);
            // When no assembly is active, the structure is left unread, so the tree built from it
            // later has nothing to show.
            Document activeDocument = this._cInvAppl.ActiveDocument;
            if (activeDocument == null || activeDocument as AssemblyDocument == null)
            {
                StandardAddInServer.MsgBox(
                    string.Format(ContentCenter.Material.Inv.Properties.Resources.OpenAssembly,
                    new object[0]), false);
            }
            else
            {
                _cStruct.Read((AssemblyDocument)activeDocument);
            }
        }

        public ZALTEROAssemblyDocument GetRootAssembly()
        {
            return _cStruct.RootDocument;
        }

        /// <summary>
        /// Wraps every material asset of the active material library and returns them sorted by
        /// display name, in a BindingList the dialog can bind to.
        /// </summary>
        public BindingList<ZALTEROMaterial> ReadInventorMaterials()
        {
            AssetsEnumerator materialAssets = _cInvAppl.ActiveMaterialLibrary.MaterialAssets;
            BindingList<ZALTEROMaterial> bindingList = new BindingList<ZALTEROMaterial>();
            foreach (ZALTEROMaterial material in from m in from a in materialAssets.Cast<MaterialAsset>()
                                            select new ZALTEROMaterial(a)
                                                   orderby m.DisplayName
                                                   select m)
            {
                bindingList.Add(material);
            }
            return bindingList;
        }

        /// <summary>
        /// ShowDialog blocks until OnWorkCompleted closes the progress dialog, so Dispose runs only
        /// after the work ends. Exceptions raised inside Work reach OnWorkCompleted as e.Error, not
        /// this catch.
        /// </summary>
        public void ChangeAction()
        {
            try
            {
                StandardAddInServer._logger.Info("Changing material for ContentCenter parts starts...");
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                _cPrgDlg = new ZALTERODlgProgress(backgroundWorker, _cInvAppl, true);
                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.WorkerSupportsCancellation = true;
                backgroundWorker.DoWork += Work;
                backgroundWorker.RunWorkerCompleted += OnWorkCompleted;
                backgroundWorker.ProgressChanged += OnProgress;
                backgroundWorker.RunWorkerAsync();
                _cPrgDlg.ShowDialog();
                _cPrgDlg.Dispose();
            }
            catch (System.Exception e)
            {
                StandardAddInServer.MsgBox(e.Message, true);
            }
        }

        /// <summary>
        /// Returns cRoot unchanged when there is no structure; otherwise the structure fills the
        /// tree, flat or hierarchical.
        /// </summary>
        public ZALTERONode CreateTree(ZALTERONode cRoot, bool bIsHierarchical)
        {
            if (_cStruct == null)
                return cRoot;
            return _cStruct.CreateTree(cRoot, bIsHierarchical);
        }

        /// <summary>
        /// Runs on the worker thread and reads the checked nodes and the new material from the
        /// dialog.
        /// </summary>
        private void Work(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            List<ZALTEROContentCenterNode> partNodes = new List<ZALTEROContentCenterNode>();
            // Collects the checked part nodes of every top-level tree node into one list, in tree
            // order.
            foreach (ZALTERONode treeNode in _cDlg.GetTreeViewNodes())
            {
                treeNode.GetAllCheckedPartNodes(partNodes);
            }
            int processedCount = 0;
            ZALTERODocumentNode currentDocument = null;
            bool documentChanged = false;
            foreach (ZALTEROContentCenterNode partNode in partNodes)
            {
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // Counting before reporting means the last part reports 100 percent.
                processedCount++;
                ((BackgroundWorker)sender).ReportProgress(GetPercentComplete(partNodes.Count, processedCount), ContentCenter.Material.Inv.Properties.Resources.ModelInProcess);
                // Parts are grouped by their parent document node, which must be a
                // ZALTERODocumentNode or the cast throws. A document is saved when the loop moves
                // on to another parent, so parts of one document that are not adjacent in the list
                // cause more than one save.
                if (currentDocument == null)
                {
                    currentDocument = ((ZALTERODocumentNode)partNode.Parent);
                }
                else
                {
                    if (currentDocument != ((ZALTERODocumentNode)partNode.Parent))
                    {
                        if (documentChanged)
                        {
                            currentDocument.Save();
                        }
                        currentDocument = ((ZALTERODocumentNode)partNode.Parent);
                        documentChanged = false;
                    }
                }
                // documentChanged only records whether some replacement in the current document
                // succeeded, so documents with no successful replacement are not saved.
                bool replaced = partNode.Replace(_cDlg.GetNewMaterial());
                if (replaced)
                    documentChanged = true;
                StandardAddInServer._logger.Info("");
            }
            // Also runs after a cancel break, so the document in progress keeps and saves the
            // replacements already made.
            if (documentChanged)
            {
                currentDocument.Save();
            }
        }

        /// <summary>
        /// Closes the progress dialog first, then shows a message for a cancel or an error.
        /// </summary>
        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _cPrgDlg.Close();
            if (e.Cancelled)
            {
                _cPrgDlg.SetFileName(ContentCenter.Material.Inv.Properties.Resources.Aborted);
                StandardAddInServer.MsgBox(ContentCenter.Material.Inv.Properties.Resources.Aborted,
                    false);
                return;
            }
            if (e.Error != null)
            {
                _cPrgDlg.SetFileName(ContentCenter.Material.Inv.Properties.Resources.Canceled);
                StandardAddInServer.MsgBox(ContentCenter.Material.Inv.Properties.Resources.Canceled + e.Error.Message, false);
                return;
            }
            else if (e.Result!=null)
            {
                StandardAddInServer.MsgBox(ContentCenter.Material.Inv.Properties.Resources.Warning + e.Error.Message, false);
                return;
            }
        }

        private void OnProgress(object sender, ProgressChangedEventArgs e)
        {
            int progressPercentage = e.ProgressPercentage;
            _cPrgDlg.SetProgress(progressPercentage);
            _cPrgDlg.SetFileName(e.UserState.ToString());
        }

        /// <summary>
        /// Example: 3 of 8 parts gives 3/8 = 0.375, times 100 is 37.5, truncated to 37. It is only
        /// called inside the loop, so iCount is at least 1.
        /// </summary>
        private int GetPercentComplete(int iCount, int iActCount)
        {
            return (int)(((float)iActCount / (float)iCount) * 100f);
        }

        /// <summary>
        /// Together with ResetCheckings, lets the dialog keep the checked state of nodes, keyed by
        /// name, across a rebuild of the tree.
        /// </summary>
        internal Dictionary<string, bool> SaveCheckings()
        {
            return _cStruct.SaveCheckings();
        }

        internal void ResetCheckings(Dictionary<string, bool> acNames2Checked)
        {
            _cStruct.ResetCheckings(ref acNames2Checked);
        }
    }
}
