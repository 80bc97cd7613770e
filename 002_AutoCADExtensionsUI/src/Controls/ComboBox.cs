/*
 * Generic WPF combo box whose items are database object ids of one type. Listing the ids, creating
 * each item container and preparing it are all delegated to an injected ISelectDBObject<T>. Items
 * are assigned when the control raises Initialized, and never in design mode. Setting AddNullItem
 * adds ObjectId<T>.Null as an extra choice.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public abstract class ComboBox<T> : System.Windows.Controls.ComboBox where T : DBObject
    {
        #region Fields

        protected readonly ISelectDBObject<T> _selectDBObject;

        #endregion Fields

        #region Properties

        public bool AddNullItem { get; set; }

        #endregion

        #region Constructors

        public ComboBox(ISelectDBObject<T> selectDBObject)
        {
            _selectDBObject = selectDBObject;
            // Loading waits for Initialized so that properties set in XAML, such as AddNullItem,
            // are already applied; in the constructor they would still hold their defaults.
            this.Initialized += (s, e) => ((ComboBox<T>)s).updateItemsSource();
        }

        #endregion

        #region Methods

        protected void updateItemsSource()
        {
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                if (AddNullItem)
                {
                    // Union places the null id after the provided ids and drops repeated entries,
                    // comparing by the ids' own equality.
                    ItemsSource = _selectDBObject.ProvideItemsSource().Union(new[] { ObjectId<T>.Null });
                    return;
                }

                ItemsSource = _selectDBObject.ProvideItemsSource();
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return _selectDBObject.GetContainerForComboBoxItemOverride();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            // The casts assume the container came from GetContainerForItemOverride and the item is
            // an ObjectId<T>; anything else throws InvalidCastException.
            _selectDBObject.PrepareContainerForItemOverride((ISelectDBObjectItem<T>)element, (ObjectId<T>)item);
        }

        protected static void UpdateMetadata(Type type)
        {
            // Points WPF's default style lookup at the given type, so a subclass passing its own
            // type gets a style keyed to itself rather than to the base combo box.
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        #endregion
    }
}
