/*
 * Generic combo box item container that shows one database object id and forwards each id it
 * receives to an ISelectedDbObject<T> helper, which updates the display. The id arrives through
 * the constructor or through the ObjectId dependency property, whose change callback does the same
 * forwarding.
 */
using System;
using System.Windows;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public abstract class ComboBoxItem<T> : System.Windows.Controls.ComboBoxItem, ISelectDBObjectItem<T> where T : DBObject
    {
        protected ISelectedDbObject<T> selectedDBObject;

        public ComboBoxItem(ObjectId<T> objectId, ISelectedDbObject<T> selectedDBObject)
        {
            // The helper must be stored before UpdateFromObjectId runs, since that call
            // dereferences it.
            this.selectedDBObject = selectedDBObject;
            UpdateFromObjectId(objectId);
        }

        protected static void UpdateMetadata(Type type)
        {
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        #region ObjectId

        /// <summary>
        /// The default is Null, and WPF calls the change callback only when a new value differs
        /// from the current one, so setting Null on a fresh item does not reach the helper again.
        /// </summary>
        public static readonly DependencyProperty ObjectIdProperty = DependencyProperty.Register("ObjectId", typeof(ObjectId<T>), typeof(ComboBoxItem<T>), new PropertyMetadata(ObjectId<T>.Null, ObjectIdChanged));

        public ObjectId<T> ObjectId
        {
            get { return (ObjectId<T>)GetValue(ObjectIdProperty); }
            set { SetValue(ObjectIdProperty, value); }
        }

        static void ObjectIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComboBoxItem<T>)d).UpdateFromObjectId((ObjectId<T>)e.NewValue);
        }

        protected void UpdateFromObjectId(ObjectId<T> objectId)
        {
            selectedDBObject.UpdateFromObjectId(objectId);
        }
        #endregion
    }
}
