using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.DatabaseServices
{
    public static class DocumentDwgExtensions
    {
        /// <summary>
        /// Makes the drawing file a block of that name in the document, unless the document has
        /// that block already.
        /// </summary>
        public static void ImportBlockFromDwg(this Document doc, FileInfo dwgFile, string blockName)
        {
            using (doc.LockDocument())
            {
                using (var transaction = doc.Database.TransactionManager.StartTransaction())
                {
                    var blockTable = (BlockTable)transaction.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                    if (blockTable.Has(blockName))
                        return;
                }

                using (var source = new Database(false, true))
                {
                    source.ReadDwgFile(dwgFile.FullName, FileShare.Read, true, string.Empty);
                    doc.Database.Insert(blockName, source, true);
                }
            }
        }
    }
}
