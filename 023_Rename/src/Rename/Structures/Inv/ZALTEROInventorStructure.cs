using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Inventor;

namespace Rename.Structures.Inv
{
    /// <summary>
    /// The files of the active part or assembly, each once, and the drawings of them that lie in
    /// the models' folders.
    /// </summary>
    public class ZALTEROInventorStructure
    {
        private Inventor.Application _cApp;
        private Dictionary<string, ZALTERODocument> _acDocuments;
        private List<ZALTERODrawingDocument> _acDrawings;

        public ZALTEROInventorStructure(Inventor.Application cApp)
        {
            _cApp = cApp;
            _acDocuments = new Dictionary<string, ZALTERODocument>();
            _acDrawings = new List<ZALTERODrawingDocument>();
        }

        /// <summary>
        /// Reads a part or an assembly with everything below it; other documents are not read.
        /// </summary>
        public void Read(Document cDoc)
        {
            ZALTERODocument cRoot;
            if (cDoc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                cRoot = new ZALTEROAssemblyDocument(this, null);
            else if (cDoc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                cRoot = new ZALTEROPartDocument(this, null);
            else
                return;
            int iCounter = cRoot.Read(cDoc, null, 0);
            AddDocument(cDoc, cRoot);
            ReadDrawings(iCounter);
        }

        /// <summary>
        /// Opens the drawings (.idw, .dwg) in the folders of the models, without showing them,
        /// and keeps those that show a model of the structure; the others are closed again.
        /// </summary>
        private void ReadDrawings(int iCounter)
        {
            IEnumerable<string> asFolders = _acDocuments.Values.Where(d => !d.ContentCenterFile)
                .Select(d => Path.GetDirectoryName(d.OldFullName)).Distinct();
            foreach (string sFolder in asFolders)
            {
                IEnumerable<string> asFiles = Directory.GetFiles(sFolder, "*.idw").Concat(Directory.GetFiles(sFolder, "*.dwg"));
                foreach (string sFile in asFiles.OrderBy(f => f))
                {
                    try
                    {
                        Document cDrw = (Document)_cApp.Documents.Open(sFile, false);
                        if (cDrw.DocumentType == DocumentTypeEnum.kDrawingDocumentObject
                            && cDrw.ReferencedDocuments.Cast<Document>().Any(ContainsDocument))
                        {
                            ZALTERODrawingDocument cDrawing = new ZALTERODrawingDocument(this);
                            iCounter = cDrawing.Read(cDrw, null, iCounter);
                            _acDrawings.Add(cDrawing);
                            StandardAddInServer._logger.Info("Drawing added: {0};  (ID: {1})", cDrawing.OldFullName, cDrawing.ID);
                        }
                        else
                            cDrw.Close(true);
                    }
                    catch (Exception e)
                    {
                        StandardAddInServer._logger.Error(string.Format("Drawing not read: {0} ({1})", sFile, e.Message));
                    }
                }
            }
        }

        public BindingList<ZALTERODocument> GetSortedDocumentsWithoutDrawings()
        {
            return new BindingList<ZALTERODocument>(_acDocuments.Values.OrderBy(d => d.ID).ToList());
        }

        public List<ZALTERODrawingDocument> DrawingDocuments()
        {
            return _acDrawings;
        }

        /// <summary>
        /// Builds the new names of all models and drawings; false when a name came out empty.
        /// </summary>
        public bool CreateNewNames(ZALTERODlgRenameOptions cDlg)
        {
            bool bAllOK = true;
            foreach (ZALTERODocument cDoc in _acDocuments.Values.Concat(_acDrawings))
            {
                bAllOK &= cDoc.CreateNewName(cDlg);
            }
            return bAllOK;
        }

        /// <summary>
        /// Returns the first new name that two models would get, or null. Drawings sharing a new
        /// name are left to the rename run, which skips them.
        /// </summary>
        public string ExistsDubleName()
        {
            return _acDocuments.Values.OrderBy(d => d.ID).GroupBy(d => d.DisplayName)
                .Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault();
        }

        public bool ContainsDocument(Document cDoc)
        {
            return _acDocuments.ContainsKey(cDoc.FullFileName);
        }

        public ZALTERODocument GetZALTERODocument(Document cDoc)
        {
            return _acDocuments[cDoc.FullFileName];
        }

        public void AddDocument(Document cDoc, ZALTERODocument cZDoc)
        {
            _acDocuments[cDoc.FullFileName] = cZDoc;
        }
    }
}
