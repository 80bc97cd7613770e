/*
 * Layer implementation of ISelectDBObject: it lists the layer ids of the working database and
 * creates layer combo box and list box item containers. These containers start with the null id
 * and receive their real id in PrepareContainerForItemOverride.
 */
using System.Collections.Generic;
using System.Windows;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public class SelectLayer : ISelectDBObject<LayerTableRecord>
    {
        public DependencyObject GetContainerForComboBoxItemOverride()
        {
            return new LayerComboBoxItem(layerId: ObjectId<LayerTableRecord>.Null);
        }

        public DependencyObject GetContainerForListBoxItemOverride()
        {
            return new LayerListBoxItem(layerId: ObjectId<LayerTableRecord>.Null);
        }

        public void PrepareContainerForItemOverride(ISelectDBObjectItem<LayerTableRecord> element, ObjectId<LayerTableRecord> item)
        {
            element.ObjectId = item;
        }

        public IEnumerable<ObjectId<LayerTableRecord>> ProvideItemsSource()
        {
            // Reads whichever database is working at the moment of the call, so the list reflects
            // the drawing active when the control initializes.
            return HostApplicationServices.WorkingDatabase.GetAllLayerIds();
        }
    }
}
