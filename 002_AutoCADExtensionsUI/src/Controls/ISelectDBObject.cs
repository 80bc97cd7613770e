using System.Collections.Generic;
using System.Windows;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    /// <summary>
    /// Strategy of ComboBox&lt;T&gt; and ListBox&lt;T&gt;: the item containers and the ids to list.
    /// </summary>
    public interface ISelectDBObject<T> where T : DBObject
    {
        DependencyObject GetContainerForComboBoxItemOverride();

        DependencyObject GetContainerForListBoxItemOverride();

        void PrepareContainerForItemOverride(ISelectDBObjectItem<T> element, ObjectId<T> item);

        IEnumerable<ObjectId<T>> ProvideItemsSource();
    }

    /// <summary>
    /// An item container holding one object id.
    /// </summary>
    public interface ISelectDBObjectItem<T> where T : DBObject
    {
        ObjectId<T> ObjectId { get; set; }
    }

    /// <summary>
    /// Shows the object an item container holds, refreshed when the id changes.
    /// </summary>
    public interface ISelectedDbObject<T> where T : DBObject
    {
        void UpdateFromObjectId(ObjectId<T> objectId);
    }
}
