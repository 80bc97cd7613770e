/*
 * Builds the graph node for an Inventor assembly and, while being constructed, creates a node for
 * each part, weldment, sheet-metal or assembly occurrence it contains. Each new child node gets an
 * edge from this node. Child assemblies read their own occurrences inside their constructors, so
 * the whole tree is built depth-first before the top constructor returns. Duplicate detection uses
 * a table held by each assembly node. A document that appears twice in one assembly yields one
 * node with a raised counter. The same document under two different assemblies yields two separate
 * nodes.
 */
using PelsaVel.Autodesk.Apps.Inventor.Utils;
using Inventor;
using Show.References.Inv;
using static Show.References.Inv.StandardAddInServer;


namespace Show.References.Inv
{
    public class ZALTEROAssemblyModel : ZALTEROModel
    {
        #region Fields

        #endregion Fields

        #region Public Constructors
        /// <summary>
        /// Maps each sub-document object to the node created for it by this assembly; it is used
        /// only while Read runs.
        /// </summary>
        private System.Collections.Hashtable _acDocumentsToZALTEROModel;
        public ZALTEROAssemblyModel(Inventor.Document cInventorModel, ZALTEROModelGraph cModelGraph, ZALTEROShowReferences cAction, ZALTERODocumentType cType = ZALTERODocumentType.Assembly)
            : base(cInventorModel, cModelGraph, cAction)
        {
            // The base constructor has already added the vertex and reported progress; these steps
            // run after it.
            DocumentType = cType;
            // The table must exist before Read, which looks up and adds to it.
            _acDocumentsToZALTEROModel = new System.Collections.Hashtable();
            Read();
        }

        #endregion Public Constructors

        #region Private Methods

        private void Read()
        {
            // This cast requires that InventorDocument is an assembly document.
            ComponentOccurrences cComponentOccurrences = ((AssemblyDocument)InventorDocument).ComponentDefinition.Occurrences;
            ZALTEROModel cCurrentModel = null;

            foreach (ComponentOccurrence cComponentOccurrence in cComponentOccurrences)
            {
                // Any exception for one occurrence is logged and skips only that occurrence, and
                // reading continues with the next.
                try
                {
                    ObjectTypeEnum cType = cComponentOccurrence.Definition.Type;
                    // Any other definition type is skipped without a node or a log entry.
                    if (cType.Equals(ObjectTypeEnum.kPartComponentDefinitionObject) ||
                        cType.Equals(ObjectTypeEnum.kWeldmentComponentDefinitionObject) ||
                        cType.Equals(ObjectTypeEnum.kSheetMetalComponentDefinitionObject) ||
                        cType.Equals(ObjectTypeEnum.kAssemblyComponentDefinitionObject))
                    {
                        object cObj = cComponentOccurrence.Definition.Document;
                        if (cObj != null && cObj is Document)
                        {
                            Document cSubInventorModel = (Document)cObj;
                            _logger.Debug(" ");
                            _logger.Info("Document reading: {0}", cSubInventorModel.FullFileName);

                            // A repeated occurrence only raises the counter of the existing node;
                            // no second edge is added, so the edge label shows the count instead.
                            if (_acDocumentsToZALTEROModel.Contains(cSubInventorModel))
                            {
                                cCurrentModel = (ZALTEROModel)_acDocumentsToZALTEROModel[cSubInventorModel];
                                cCurrentModel.IncreaseCounter();
                                _logger.Info("Document already available: {0}", cSubInventorModel.FullFileName);
                            }
                            else
                            {
                                if (cSubInventorModel.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                                {
                                    // This call recurses: the child reads its own occurrences
                                    // before this line returns.
                                    cCurrentModel = new ZALTEROAssemblyModel(cSubInventorModel, ModelGraph, _cAction, ZALTERODocumentType.Assembly);
                                }
                                else
                                {
                                    cCurrentModel = new ZALTEROPartModel(cSubInventorModel, ModelGraph, _cAction);
                                }
                                _logger.Info("Document added: {0}", cSubInventorModel.FullFileName);
                                // The document is added to the table only after its node,
                                // including any subtree, has been fully built.
                                _acDocumentsToZALTEROModel.Add(cSubInventorModel, cCurrentModel);

                                // The edge is added after the child's whole subtree, so child
                                // edges reach the graph before the edge leading to them.
                                AddNewGraphEdge(this, cCurrentModel);
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    _logger.Error(ex, "Occurrence not read: {0}", cComponentOccurrence.Name);
                }
            }
        }

        /// <summary>
        /// Wraps a parent-to-child pair in an edge and adds it to the shared graph. The returned
        /// edge is not used by Read.
        /// </summary>
        private ZALTEROModelEdge AddNewGraphEdge(ZALTEROModel cFrom, ZALTEROModel cTo)
        {
            ZALTEROModelEdge cModelEdge = new ZALTEROModelEdge(cFrom, cTo);
            ModelGraph.AddEdge(cModelEdge);
            return cModelEdge;
        }
        #endregion Private Methods

    }
}
