using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.DatabaseServices
{
    public static class IObjectIdExtensions
    {
        /// <summary>
        /// Opens the object in the top transaction as the type asked for.
        /// </summary>
        public static TOut GetObject<TOut>(this IObjectId<DBObject> objectId, OpenMode openMode = OpenMode.ForRead) where TOut : DBObject
            => (TOut)objectId.OId.GetObject(openMode);

        /// <summary>
        /// Erases the object in a transaction of its own; a null id is left alone.
        /// </summary>
        public static void DeleteObject(this IObjectId<DBObject> objectId)
        {
            if (objectId.IsNull)
                return;

            using (var transaction = objectId.OId.Database.TransactionManager.StartTransaction())
            {
                objectId.OId.GetObject(OpenMode.ForWrite).Erase();
                transaction.Commit();
            }
        }
    }
}
