/*
 * Wraps an Inventor assembly document and builds a tree of wrappers by walking its component
 * occurrences recursively. Sub-assemblies become child wrappers, and content center part
 * occurrences become nodes. Read must run first: it numbers each assembly depth-first, creates its
 * tree node and fills the lists. CreateSortedTree, SaveCheckings and ResetCheckings only walk
 * those lists. CreateSortedTree attaches the nodes to a treeview, nested or flat, and the checking
 * methods pass one shared name-to-checked dictionary down through every level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using ContentCenter.Material.Inv.Properties;

namespace ContentCenter.Material.Inv {
    public class ZALTEROAssemblyDocument : INotifyPropertyChanged {

        public AssemblyDocument Document { get; private set; }

        public ZALTEROAssemblyDocument Parent { get; private set; }

        public ZALTERODocumentNode AssemblyNode { get; private set; }

        public String FullName { get; private set; }
        public String DisplayName { get; private set; }
        public int ID { get; private set; }

        public ComponentOccurrence Occurence { get; private set; }

        public bool Root { get; protected set; }

        public List<ZALTEROAssemblyDocument> ChildAssemblies { get; private set; }
        public List<ZALTEROContentCenterNode> ContentCenterFiles { get; private set; }

        /// <summary>
        /// With no occurrence (the root case) FullName is the document's display name, otherwise
        /// the occurrence name. DisplayName keeps what follows the last directory separator; with
        /// no separator LastIndexOf gives -1 and Substring(0) keeps the whole name. Parent and ID
        /// stay unset (null, -1) until Read runs.
        /// </summary>
        internal ZALTEROAssemblyDocument(AssemblyDocument cDoc, ComponentOccurrence cOcc, bool bIsRoot = false) {
            this.Occurence = cOcc;
            this.Document = cDoc;
            this.Root = bIsRoot;
            this.ChildAssemblies = new List<ZALTEROAssemblyDocument>();
            this.ContentCenterFiles = new List<ZALTEROContentCenterNode>();

            FullName = cOcc == null ? cDoc.DisplayName : cOcc.Name;

            int iSeparatorPos = FullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            DisplayName = FullName.Substring(iSeparatorPos + 1);
            Parent = null;
            ID = -1;
        }

        protected void RaisePropertyChanged(string sPropertyName) {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(sPropertyName));
        }

        #region INotifyPropertyChanged Member

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Returns the highest ID used in this subtree. Example: the root calls Read(null, 0) and
        /// gets ID 0. Its first child, which has one sub-assembly, gets 1 and returns 2. The next
        /// child then gets 3. With a null Document, iCounter comes back unchanged, and ID and
        /// AssemblyNode keep their unset values.
        /// </summary>
        public int Read(ZALTEROAssemblyDocument cParent, int iCounter) {

            if (Document == null)
                return iCounter;

            Parent = cParent;
            ID = iCounter;
            var occurrenceList = Document.ComponentDefinition.Occurrences;

            // The Root type keeps CreateSortedTree from adding this node under the treeview root.
            AssemblyNode = this.Root ?
                new ZALTERODocumentNode(Document,
                                Resources.AssemblyPraefix + DisplayName,
                                NodeType.Root) :
          new ZALTERODocumentNode(Document,
                                Resources.AssemblyPraefix + DisplayName,
                                NodeType.Assembly);

            ObjectTypeEnum type;
            Inventor.Document doc;

            foreach (ComponentOccurrence componentOccurrence in occurrenceList) {
                // An exception skips only this occurrence. If it comes after the child is created
                // but before it is added, that child is lost.
                try {
                    type = componentOccurrence.Definition.Type;
                    var hlp = componentOccurrence.Definition.Document;

                    // The cast is done for both branches because the part branch also logs names
                    // from doc.
                    doc = (Inventor.Document)hlp;
                    // Only assembly definitions that have a document recurse. Everything else goes
                    // on to the part test.
                    if (hlp != null && type.Equals(ObjectTypeEnum.kAssemblyComponentDefinitionObject)) { //Assembly Document
                        StandardAddInServer._logger.Info("{0}", System.Environment.NewLine);
                        StandardAddInServer._logger.Info("AssemblyDocument is edited: {0} DisplayName: {1}", doc.FullFileName, doc.DisplayName);
                        ZALTEROAssemblyDocument tt = new ZALTEROAssemblyDocument((AssemblyDocument)hlp, componentOccurrence, false);
                        // The child takes the next number; it returns the last one used below it.
                        iCounter = tt.Read(this, iCounter + 1);

                        StandardAddInServer._logger.Info("AssemblyDocument added: {0};  (ID: {1})", tt.FullName, tt.ID);
                        ChildAssemblies.Add(tt);
                    } else if (type.Equals(ObjectTypeEnum.kPartComponentDefinitionObject)) {
                        var hlpPart = (PartComponentDefinition)componentOccurrence.Definition;
                        // Only parts flagged as content members are kept; ordinary parts are
                        // ignored.
                        if (hlpPart != null && hlpPart.IsContentMember) { //content center document
                            StandardAddInServer._logger.Info(" ");
                            StandardAddInServer._logger.Info("ContentCenterFile is edited: {0} DisplayName: {1}", doc.FullDocumentName, doc.DisplayName);
                            ZALTEROContentCenterNode ctcn = new ZALTEROContentCenterNode(componentOccurrence, componentOccurrence.Name, NodeType.ContentCenterFile);
                            ContentCenterFiles.Add(ctcn);
                        }
                    }
                } catch (Exception) {
                   //continue, no document or no type available
                }
            }

            StandardAddInServer._logger.Info("Documents children ready: {0}", DisplayName);
            return iCounter;
        }

        /// <summary>
        /// Create the Tree of the Assemblies
        /// </summary>
        /// <param name="cRoot">the Top Level Treeview element</param>
        /// <param name="bIsHierarchical">nest the assemblies or list all files flat</param>
        internal ZALTERONode CreateSortedTree(ZALTERONode cRoot, bool bIsHierarchical) {

            // Target for this level's content center nodes. In flat mode it is cRoot, so every
            // level adds straight under the top element. In hierarchical mode it is this
            // assembly's node.
            ZALTERONode usedNode = cRoot;

            // An assembly with neither content center files nor child assemblies adds no node, so
            // empty branches do not appear.
            if (ContentCenterFiles.Count > 0 || ChildAssemblies.Count > 0) {
                if (this.AssemblyNode.Type != NodeType.Root && bIsHierarchical)
                    cRoot.Nodes.Add(this.AssemblyNode);
                if (bIsHierarchical)
                    usedNode = AssemblyNode;

                //Now work on AssemblyOccurrences
                foreach (ZALTEROAssemblyDocument doc in ChildAssemblies) {
                    doc.CreateSortedTree(usedNode, bIsHierarchical);
                }
            }

            TreeNodeCollection tc = usedNode.Nodes;
            // Array covariance lets the filtered nodes go into a TreeNode[], which requires
            // ZALTEROContentCenterNode to derive from TreeNode.
            var cTabbBlattNode = ContentCenterFiles.Where(m => m.Type == NodeType.ContentCenterFile);

            TreeNode[] filterOne = cTabbBlattNode.ToArray();

            tc.AddRange(filterOne);
            // Always returns the element passed in, not usedNode.
            ZALTERONode ret = cRoot;
            return ret;
        }

        /// <summary>
        /// Save the checkings of the child assemblies and content center files in a dictionary
        /// </summary>
        /// <param name="cNames2Checked"></param>
        internal void SaveCheckings(ref Dictionary<string, bool> cNames2Checked) {
            // Child assemblies are handled before this level's own content center files. Every
            // level writes into the same dictionary.
            foreach (ZALTEROAssemblyDocument cAD in this.ChildAssemblies) {
                cAD.SaveCheckings(ref cNames2Checked);
            }

            foreach (ZALTEROContentCenterNode cCC in this.ContentCenterFiles) {
                cCC.SaveCheckings(ref cNames2Checked);
            }
        }

        /// <summary>
        /// Reset the checkings of the child assemblies and content center files with the settings of the reference
        /// </summary>
        /// <param name="cNames2Checked">Reference</param> 
        internal void ResetCheckings(ref Dictionary<string, bool> cNames2Checked) {
            // Same order as SaveCheckings, with each child and node reading its state back from
            // the shared dictionary.
            foreach (ZALTEROAssemblyDocument cAD in this.ChildAssemblies) {
                cAD.ResetCheckings(ref cNames2Checked);
            }

            foreach (ZALTEROContentCenterNode cCC in this.ContentCenterFiles) {
                cCC.ResetCheckings(ref cNames2Checked);
            }
        }

    }
}
