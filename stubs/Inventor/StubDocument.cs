// Stands in for Inventor.Document (_Document): an open document; Save writes a plain file at its
// FullFileName (its kind, name and the files it refers to) and raises the save events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor.Stub
{
    public class StubDocument : _Document
    {
        public StubDocument(StubApplication application, string fullFileName, DocumentTypeEnum documentType)
        {
            Application = application;
            FullFileName = fullFileName;
            DocumentType = documentType;
        }

        public StubApplication Application { get; }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public DocumentTypeEnum DocumentType { get; }

        public string FullFileName { get; set; }

        public string FullDocumentName => FullFileName;

        /// <summary>
        /// The preview saved in the document's file: the picture the file holds, else none.
        /// </summary>
        public stdole.IPictureDisp Thumbnail
        {
            get
            {
                try
                {
                    using (var image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(FullFileName))))
                    {
                        return new StubPicture(image);
                    }
                }
                catch (Exception exception) when (exception is IOException || exception is ArgumentException || exception is UnauthorizedAccessException)
                {
                    return null;
                }
            }
        }

        private string _displayName;

        /// <summary>
        /// The file name, unless set.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName ?? Path.GetFileName(FullFileName); }
            set { _displayName = value; }
        }

        /// <summary>
        /// The documents this one refers to (occurrences add theirs; a drawing's views, the models).
        /// </summary>
        public List<Document> ReferencedDocumentList { get; } = new List<Document>();

        public DocumentsEnumerator ReferencedDocuments => new StubDocumentsEnumerator(ReferencedDocumentList);

        private StubPropertySets _propertySets;

        public PropertySets PropertySets => _propertySets ?? (_propertySets = new StubPropertySets(this));

        public BrowserPanes BrowserPanes => throw new NotImplementedException();

        /// <summary>
        /// How often the document was recomputed.
        /// </summary>
        public int UpdateCount { get; private set; }

        public void Update()
        {
            UpdateCount++;
        }

        public UnitsOfMeasure UnitsOfMeasure { get; } = new StubUnitsOfMeasure();

        public void Activate()
        {
            Application.ActiveDocument = this;
        }

        /// <summary>
        /// Raises OnSaveDocument before and after writing; a handler that cancels stops the save.
        /// </summary>
        public void Save()
        {
            var events = (StubApplicationEvents)Application.ApplicationEvents;
            if (events.RaiseSaveDocument(this, EventTimingEnum.kBefore) == HandlingCodeEnum.kEventCanceled)
            {
                return;
            }
            File.WriteAllLines(FullFileName, new[] { DocumentType + " " + Path.GetFileName(FullFileName) }.Concat(Content()));
            events.RaiseSaveDocument(this, EventTimingEnum.kAfter);
        }

        /// <summary>
        /// What Save writes after the kind and name.
        /// </summary>
        protected virtual IEnumerable<string> Content()
        {
            return ReferencedDocumentList.Select(d => "references " + d.FullFileName);
        }

        /// <summary>
        /// Without SaveCopyAs the document takes the new name and is saved there; the documents
        /// that refer to it refer to the document itself, so they write the new name on their
        /// next save. The old file stays.
        /// </summary>
        public void SaveAs(string FileName, bool SaveCopyAs)
        {
            if (SaveCopyAs)
            {
                File.Copy(FullFileName, FileName, true);
                return;
            }
            FullFileName = FileName;
            Save();
        }

        /// <summary>
        /// Saves first unless SkipSave; the document is then no longer open.
        /// </summary>
        public void Close(bool SkipSave = false)
        {
            if (!SkipSave)
            {
                Save();
            }
            ((StubDocuments)Application.Documents).Items.Remove(this);
            if (Application.ActiveDocument == this)
            {
                Application.ActiveDocument = null;
            }
        }
    }
}
