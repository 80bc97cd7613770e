/*
 * Builds a tree of wrappers for an Inventor assembly by walking its component occurrences
 * recursively. Read stores this node's document, parent and ID. Each part, weldment, sheet metal
 * or assembly occurrence is looked up in the shared InventorStructure registry: a known document
 * is only logged, and an unknown one gets a new wrapper that is read recursively, added to
 * Children and registered. A counter is passed through every Read call and handed back up.
 */
using System;
using Inventor;

namespace Rename.Structures.Inv
{
    public class ZALTEROAssemblyDocument : ZALTERODocument
    {
        internal ZALTEROAssemblyDocument(ZALTEROInventorStructure cStructure, ComponentOccurrence cOcc) : base(cStructure, cOcc) { }

        /// <summary>
        /// This node takes the incoming counter as its ID. For example, a call with 5 gives ID 5,
        /// and each new child receives the counter as it stands and returns the next value.
        /// Whatever ReadDocument finally returns goes back to the caller, so the caller's next
        /// sibling carries on from there.
        /// </summary>
        public override int Read(Document cDoc, ZALTERODocument cParent, int iCounter)
        {
            //Info in AssemblyDocument set
            Document = cDoc;
            Parent = cParent;
            ID = iCounter;

            //Actual Class AssemblyDocument
            ComponentOccurrences cOccurrences = ((AssemblyDocument)cDoc).ComponentDefinition.Occurrences;

            //Read all children occurrences and create ZALTERODocument instance
            ZALTERODocument cSubDoc = null;
            foreach (ComponentOccurrence Child in cOccurrences)
            {
                // A failure on one occurrence is logged, and the loop moves on to the next
                // occurrence.
                try
                {
                    // Reading Definition can throw for some occurrences, which is why this sits
                    // inside the try.
                    ObjectTypeEnum cType = Child.Definition.Type;

                    // ignore anything that isn't a part or an assembly
                    if (cType.Equals(ObjectTypeEnum.kPartComponentDefinitionObject) ||
                        cType.Equals(ObjectTypeEnum.kWeldmentComponentDefinitionObject) ||
                        cType.Equals(ObjectTypeEnum.kSheetMetalComponentDefinitionObject) ||
                        cType.Equals(ObjectTypeEnum.kAssemblyComponentDefinitionObject))
                    {
                        var cChildDoc = Child.Definition.Document;
                        // An occurrence whose definition has no document, or one that is not a
                        // Document, is skipped silently with no log entry.
                        if (cChildDoc == null)
                           continue;
                        if (!(cChildDoc is Document))
                            continue;

                        Document cCDoc = (Document)cChildDoc;
                        StandardAddInServer._logger.Info(" ");
                        StandardAddInServer._logger.Info("Document is edited: {0} DisplayName: {1}", cCDoc.FullFileName, cCDoc.DisplayName);

                        // The registry keeps one wrapper per document, so a file used several
                        // times in the tree is read only once.
                        if (InventorStructure.ContainsDocument(cCDoc))
                        {
                            //get document instance if already available
                            cSubDoc = InventorStructure.GetZALTERODocument(cCDoc);
                            StandardAddInServer._logger.Info("Document already available: {0}", cSubDoc.OldFullName);
                        }
                        else
                        { //create new ZALTERODocument instance if not available
                            StandardAddInServer._logger.Info("Document has children.");

                            if (cCDoc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                                cSubDoc = new ZALTEROAssemblyDocument(InventorStructure, Child);
                            else if (cCDoc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                                cSubDoc = new ZALTEROPartDocument(InventorStructure, Child);

                            // A document type other than assembly or part creates no wrapper in
                            // this branch.
                            if (cSubDoc != null)
                            {
                                // read data of children of the child
                                iCounter = cSubDoc.Read(cCDoc, this, iCounter);
                                StandardAddInServer._logger.Info("Document added: {0};  (ID: {1})", cSubDoc.OldFullName, cSubDoc.ID);
                                // add to Children collection of this document
                                Children.Add(cSubDoc);

                                // add document and instance to InventorStructure list
                                InventorStructure.AddDocument(cCDoc, cSubDoc);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    StandardAddInServer._logger.Error(string.Format("Occurrence not read: {0} ({1})", Child.Name, e.Message));
                }
            }

            StandardAddInServer._logger.Info("Documents children ready: {0}", cDoc.FullFileName);
            // ReadDocument runs for this node only after all of its children have been processed.
            iCounter = ReadDocument(cDoc, iCounter);
            return iCounter;
        }
    }
}
