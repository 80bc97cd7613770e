using System.Windows;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    /// <summary>
    /// Lists the layers of the working database and closes as soon as one is picked.
    /// </summary>
    public class LayerListWindow : Window
    {
        private readonly LayerListBox _layers = new LayerListBox();

        public LayerListWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Content = _layers;
            _layers.SelectionChanged += (s, e) => DialogResult = true;
        }

        public ObjectId<LayerTableRecord> SelectedItem => _layers.SelectedItem is ObjectId<LayerTableRecord> layerId ? layerId : ObjectId<LayerTableRecord>.Null;

        private class LayerListBox : ListBox<LayerTableRecord>
        {
            public LayerListBox() : base(new SelectLayer())
            {
            }
        }
    }
}
