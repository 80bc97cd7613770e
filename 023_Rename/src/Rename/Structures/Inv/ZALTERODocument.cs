using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Inventor;

namespace Rename.Structures.Inv
{
    /// <summary>
    /// One file of the structure: its old name, the new name the rules give it (DisplayName) and
    /// whether it is renamed. Both file lists of the dialog are bound to these objects, so a new
    /// name is announced through PropertyChanged.
    /// </summary>
    public abstract class ZALTERODocument : INotifyPropertyChanged
    {
        public const string T_PROP_DESIGNTRACK = "Design Tracking Properties";
        public const string T_PROP_PARTNUMBER = "Part Number";

        private string _sDisplayName;

        protected ZALTERODocument(ZALTEROInventorStructure cStructure, ComponentOccurrence cOcc)
        {
            InventorStructure = cStructure;
            Children = new List<ZALTERODocument>();
            // Content Center parts are library files: they are never renamed or copied.
            ContentCenterFile = cOcc != null && cOcc.Definition is PartComponentDefinition cPartDef && cPartDef.IsContentMember;
            ShouldRename = !ContentCenterFile;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Document Document { get; set; }

        public ZALTERODocument Parent { get; set; }

        public int ID { get; set; }

        public List<ZALTERODocument> Children { get; }

        public ZALTEROInventorStructure InventorStructure { get; }

        public string OldFullName { get; private set; }

        /// <summary>
        /// The full file name after the rename: the old one while the file is neither renamed
        /// nor copied.
        /// </summary>
        public string DisplayName
        {
            get { return _sDisplayName; }
            set
            {
                if (_sDisplayName == value) return;
                _sDisplayName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DisplayName)));
            }
        }

        public bool ContentCenterFile { get; }

        public bool RedDouble { get; set; }

        public bool ShouldRename { get; private set; }

        public bool FileRenamed { get; private set; }

        /// <summary>
        /// Reads a document without children and returns the next free ID.
        /// </summary>
        public virtual int Read(Document cDoc, ZALTERODocument cParent, int iCounter)
        {
            Document = cDoc;
            Parent = cParent;
            return ReadDocument(cDoc, iCounter);
        }

        /// <summary>
        /// The ID is the counter as passed in, so the IDs of a structure run from 0 with the
        /// children before their assembly.
        /// </summary>
        protected int ReadDocument(Document cDoc, int iCounter)
        {
            OldFullName = cDoc.FullFileName;
            DisplayName = OldFullName;
            ID = iCounter;
            return iCounter + 1;
        }

        /// <summary>
        /// Returns false, changing nothing, for a Content Center file.
        /// </summary>
        public bool ShouldDocumentRename(bool bShouldRename, ZALTERODlgRenameOptions cDlg)
        {
            if (ContentCenterFile) return false;
            ShouldRename = bShouldRename;
            CreateNewName(cDlg);
            return true;
        }

        public void ChangeShouldRename(ZALTERODlgRenameOptions cDlg)
        {
            ShouldDocumentRename(!ShouldRename, cDlg);
        }

        /// <summary>
        /// Builds DisplayName from the dialog: the rules change the name of a file to rename,
        /// and a file to rename or to copy goes to the target folder, keeping its sub folder below
        /// the old parent folder when relative paths are kept. Returns false for an empty name.
        /// </summary>
        internal bool CreateNewName(ZALTERODlgRenameOptions cDlg)
        {
            if (ContentCenterFile || !ShouldRename && !cDlg.CopyDeselectedChecked)
            {
                DisplayName = OldFullName;
                return true;
            }
            string sFolder = Path.GetDirectoryName(OldFullName);
            string sNewPath = cDlg.GetNewPath();
            if (!string.IsNullOrEmpty(sNewPath))
            {
                string sOldParent = cDlg.GetOldParentPath();
                if (cDlg.IsKeepRelativePath() && sFolder.StartsWith(sOldParent))
                    sFolder = sNewPath + sFolder.Substring(sOldParent.Length);
                else
                    sFolder = sNewPath;
            }
            string sName = Path.GetFileNameWithoutExtension(OldFullName);
            if (ShouldRename)
                sName = cDlg.GenerateNewNameByAllEntries(sName);
            DisplayName = Path.Combine(sFolder, sName + Path.GetExtension(OldFullName));
            return sName.Length > 0;
        }

        /// <summary>
        /// Saves the document under its new name. Assemblies and drawings open in Inventor refer
        /// to the document in memory, so they follow it and take the new name on their own save.
        /// A document that keeps its name is saved in place when it refers to a renamed file, so
        /// that the new reference is written.
        /// </summary>
        public void Rename(bool bCopyDeselected, bool bChangeIProps)
        {
            if (ContentCenterFile) return;
            if (!RenameFile(bCopyDeselected, bChangeIProps) && ReferencesRenamedFile(InventorStructure.GetSortedDocumentsWithoutDrawings()))
                Document.Save();
        }

        /// <summary>
        /// Returns false when the file keeps its name.
        /// </summary>
        protected bool RenameFile(bool bCopyDeselected, bool bChangeIProps)
        {
            if (DisplayName == OldFullName || !ShouldRename && !bCopyDeselected) return false;
            // The part number follows a new name; a copy keeps its name and part number.
            if (bChangeIProps && ShouldRename)
                Document.PropertySets[T_PROP_DESIGNTRACK][T_PROP_PARTNUMBER].Value = Path.GetFileNameWithoutExtension(DisplayName);
            Directory.CreateDirectory(Path.GetDirectoryName(DisplayName));
            Document.SaveAs(DisplayName, false);
            FileRenamed = true;
            StandardAddInServer._logger.Info("Done Document:   ID: {0}   NamedTo: {1}", ID, DisplayName);
            return true;
        }

        protected bool ReferencesRenamedFile(IEnumerable<ZALTERODocument> acDocs)
        {
            foreach (Document cRef in Document.ReferencedDocuments)
            {
                foreach (ZALTERODocument cDoc in acDocs)
                {
                    if (cDoc.FileRenamed && cDoc.Document.FullFileName == cRef.FullFileName) return true;
                }
            }
            return false;
        }
    }
}
