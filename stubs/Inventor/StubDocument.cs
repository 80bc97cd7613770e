// Stands in for Inventor.Document (_Document): an open document; Save writes a plain file at its
// FullFileName and raises the save events.
using System;
using System.IO;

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

        public stdole.IPictureDisp Thumbnail => null;

        public PropertySets PropertySets => throw new NotImplementedException();

        public BrowserPanes BrowserPanes => throw new NotImplementedException();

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
            File.WriteAllText(FullFileName, DocumentType + " " + Path.GetFileName(FullFileName) + Environment.NewLine);
            events.RaiseSaveDocument(this, EventTimingEnum.kAfter);
        }
    }
}
