using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.DatabaseServices
{
    public static class DatabaseExtensions
    {
        /// <summary>
        /// The ids of all layers of the database (erased ones left out), read in a transaction of
        /// their own.
        /// </summary>
        public static IEnumerable<ObjectId<LayerTableRecord>> GetAllLayerIds(this Database database)
        {
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                var layerIds = layerTable.Cast<ObjectId>().Select(id => new ObjectId<LayerTableRecord>(id)).ToList();
                transaction.Commit();
                return layerIds;
            }
        }
    }
}
