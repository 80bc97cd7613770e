/*
 * Inserts a block reference into model space within a single locked transaction. It first checks
 * that the definition exists, then appends and registers the reference. Next it builds one
 * attribute reference for each attribute definition in the block, taking the text from the
 * dictionary by tag. The new objects are kept only by the Commit at the end, and the caller gets
 * the new entity's id.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace AutoCAD.Extensions.DatabaseServices
{
    public static class DocumentBlockExtensions
    {
        /// <summary>
        /// Inserts the block into model space at the position, on the layer (none: the current
        /// one), its attributes filled by tag from the dictionary. Without that block definition
        /// nothing is inserted and the null id comes back.
        /// </summary>
        public static IObjectId<Entity> TryInsertBlockReference(this Document doc, string blockName, Point3d position, Dictionary<string, string> attributes, string layer)
        {
            // The lock allows the database write even when the call comes from outside a command,
            // such as from a modeless window.
            using (doc.LockDocument())
            using (var transaction = doc.Database.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)transaction.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                // Returning here leaves the transaction uncommitted, so disposing it writes
                // nothing.
                if (!blockTable.Has(blockName))
                    return ObjectId<Entity>.Null;

                var definition = (BlockTableRecord)transaction.GetObject(blockTable[blockName], OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                var blockReference = new BlockReference(position, definition.ObjectId);
                if (!string.IsNullOrEmpty(layer))
                    blockReference.Layer = layer;
                // The reference is appended to model space and registered with the transaction
                // before any attributes are added to it.
                var id = modelSpace.AppendEntity(blockReference);
                transaction.AddNewlyCreatedDBObject(blockReference, true);

                foreach (ObjectId entityId in definition)
                {
                    if (transaction.GetObject(entityId, OpenMode.ForRead) is AttributeDefinition attributeDefinition)
                    {
                        var attribute = new AttributeReference();
                        // Copies the definition's properties and default text, placing the
                        // attribute according to the reference's transform.
                        attribute.SetAttributeFromBlock(attributeDefinition, blockReference.BlockTransform);
                        // Tags missing from the dictionary keep the definition's default text, and
                        // keys that match no tag are ignored. The lookup uses the dictionary's own
                        // comparer, so with a default dictionary the key name does not match the
                        // tag NAME.
                        if (attributes.TryGetValue(attributeDefinition.Tag, out string value))
                            attribute.TextString = value;
                        blockReference.AttributeCollection.AppendAttribute(attribute);
                        transaction.AddNewlyCreatedDBObject(attribute, true);
                    }
                }

                transaction.Commit();
                return new ObjectId<Entity>(id);
            }
        }
    }
}
