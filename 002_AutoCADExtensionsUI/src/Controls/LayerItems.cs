using System.Windows.Controls;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    /// <summary>
    /// Combo box entry showing the name of its layer.
    /// </summary>
    public class LayerComboBoxItem : ComboBoxItem<LayerTableRecord>
    {
        public LayerComboBoxItem(ObjectId<LayerTableRecord> layerId) : this(layerId, new LayerName())
        {
        }

        private LayerComboBoxItem(ObjectId<LayerTableRecord> layerId, LayerName layerName) : base(layerId, layerName)
        {
            Content = layerName;
        }
    }

    /// <summary>
    /// List box entry showing the name of its layer.
    /// </summary>
    public class LayerListBoxItem : ListBoxItem<LayerTableRecord>
    {
        public LayerListBoxItem(ObjectId<LayerTableRecord> layerId) : this(layerId, new LayerName())
        {
        }

        private LayerListBoxItem(ObjectId<LayerTableRecord> layerId, LayerName layerName) : base(layerId, layerName)
        {
            Content = layerName;
        }
    }

    /// <summary>
    /// The layer's name, read from the working database; empty for Null.
    /// </summary>
    internal class LayerName : TextBlock, ISelectedDbObject<LayerTableRecord>
    {
        public void UpdateFromObjectId(ObjectId<LayerTableRecord> objectId)
        {
            Text = objectId.IsNull ? string.Empty : TransactionHelper.Wrap(_ => objectId.GetObject().Name);
        }
    }

    /// <summary>
    /// Lists the layers of the working database.
    /// </summary>
    public partial class LayerComboBox : ComboBox<LayerTableRecord>
    {
        public LayerComboBox() : base(new SelectLayer())
        {
        }
    }
}
