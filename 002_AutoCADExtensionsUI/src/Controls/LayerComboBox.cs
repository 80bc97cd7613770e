using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public partial class LayerComboBox
    {
        /// <summary>
        /// The layer picked in the box; else the layer named by the entered text, made in the
        /// working database if it does not exist yet.
        /// </summary>
        public ObjectId<LayerTableRecord> CreateEnteredLayer()
        {
            if (SelectedItem is ObjectId<LayerTableRecord> layerId && !layerId.IsNull)
                return layerId;

            var database = HostApplicationServices.WorkingDatabase;
            return TransactionHelper.Wrap(transaction =>
            {
                var layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForWrite);
                if (layerTable.Has(Text))
                    return new ObjectId<LayerTableRecord>(layerTable[Text]);

                var layer = new LayerTableRecord { Name = Text };
                var id = layerTable.Add(layer);
                transaction.AddNewlyCreatedDBObject(layer, true);
                return new ObjectId<LayerTableRecord>(id);
            });
        }
    }
}
