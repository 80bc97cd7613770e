/*
 * Generic WPF list box counterpart of the combo box control. Its items are object ids supplied by
 * an injected ISelectDBObject<T>, which also creates and prepares each item container. Items are
 * assigned when Initialized fires, except in design mode, and there is no option for a null entry.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public abstract class ListBox<T> : System.Windows.Controls.ListBox where T : DBObject
    {
        #region Fields

        protected readonly ISelectDBObject<T> _selectDBObject;

        #endregion Fields

        #region Constructors

        public ListBox(ISelectDBObject<T> selectDBObject)
        {
            _selectDBObject = selectDBObject;
            this.Initialized += (s, e) => ((ListBox<T>)s).updateItemsSource();
        }

        #endregion

        #region Methods

        protected void updateItemsSource()
        {
            // The design-mode check keeps the designer from calling the provider, which for layers
            // reads the working database.
            if (DesignerProperties.GetIsInDesignMode(this) == false)
                ItemsSource = _selectDBObject.ProvideItemsSource();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return _selectDBObject.GetContainerForListBoxItemOverride();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            // Both casts throw InvalidCastException if the container or the item is of another
            // type, for example when ItemsSource is replaced with non-id values.
            _selectDBObject.PrepareContainerForItemOverride((ISelectDBObjectItem<T>)element, (ObjectId<T>)item);
        }

        protected static void UpdateMetadata(Type type)
        {
            // Makes WPF look for a default style keyed to the given type instead of the inherited
            // list box style.
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        #endregion
    }
}
