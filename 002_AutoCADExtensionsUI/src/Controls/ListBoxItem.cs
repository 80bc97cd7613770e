/*
 * Generic list box item container that holds one object id and passes each id it receives to an
 * ISelectedDbObject<T> helper, which updates the display. Ids arrive through the constructor or
 * through the ObjectId dependency property, whose change callback forwards them the same way.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public abstract class ListBoxItem<T> : System.Windows.Controls.ListBoxItem, ISelectDBObjectItem<T> where T : DBObject
    {
        protected ISelectedDbObject<T> selectedDBObject;

        public ListBoxItem(ObjectId<T> objectId, ISelectedDbObject<T> selectedDBObject)
        {
            this.selectedDBObject = selectedDBObject;
            // Assigning the helper first matters, because UpdateFromObjectId calls straight into
            // it.
            UpdateFromObjectId(objectId);
        }

        protected static void UpdateMetadata(Type type)
        {
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        #region ObjectId

        /// <summary>
        /// Null is the default value, so a container created with Null and then prepared with a
        /// real id triggers the callback once, for the real id only.
        /// </summary>
        public static readonly DependencyProperty ObjectIdProperty = DependencyProperty.Register("ObjectId", typeof(ObjectId<T>), typeof(ListBoxItem<T>), new PropertyMetadata(ObjectId<T>.Null, ObjectIdChanged));

        public ObjectId<T> ObjectId
        {
            get { return (ObjectId<T>)GetValue(ObjectIdProperty); }
            set { SetValue(ObjectIdProperty, value); }
        }

        static void ObjectIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ListBoxItem<T>)d).UpdateFromObjectId((ObjectId<T>)e.NewValue);
        }

        protected void UpdateFromObjectId(ObjectId<T> objectId)
        {
            selectedDBObject.UpdateFromObjectId(objectId);
        }
        #endregion
    }
}
