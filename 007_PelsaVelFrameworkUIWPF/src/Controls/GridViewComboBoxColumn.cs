/*
 * Declares combo-box settings for a grid column: DisplayMemberPath, ItemsSource, SelectedValuePath
 * and SelectedValueBinding. Whenever one of the three dependency properties changes, the column
 * raises PropertyChanged so that row presenters bound to it refresh. The column builds no cell
 * template itself, and ApplyBinding sets or clears a binding on a given target.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    [Obsolete("Is not working. Write a DataTemplate on your own!")]
    public class GridViewComboBoxColumn : GridViewColumn
    {
        #region DepProperties
        /// <summary>
        /// This property is simply inherited from <see cref="ItemsControl.DisplayMemberPath"/>.
        /// </summary>
        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        /// <summary>
        /// AddOwner reuses the ItemsControl property identifier with this column's own metadata, an
        /// empty-string default and the refresh callback; the ItemsSource and SelectedValuePath
        /// fields below do the same, with null and empty-string defaults.
        /// </summary>
        public static readonly DependencyProperty DisplayMemberPathProperty =
            ItemsControl.DisplayMemberPathProperty.AddOwner(typeof(GridViewComboBoxColumn), new FrameworkPropertyMetadata(string.Empty, NotifyPropertyChangeForRefreshContent));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            ItemsControl.ItemsSourceProperty.AddOwner(typeof(GridViewComboBoxColumn), new FrameworkPropertyMetadata(null, NotifyPropertyChangeForRefreshContent));

        /// <summary>
        /// A plain property: changing it runs no callback and raises no PropertyChanged.
        /// </summary>
        public virtual BindingBase SelectedValueBinding { get; set; }

        public string SelectedValuePath
        {
            get { return (string)GetValue(SelectedValuePathProperty); }
            set { SetValue(SelectedValuePathProperty, value); }
        }

        public static readonly DependencyProperty SelectedValuePathProperty =
            Selector.SelectedValuePathProperty.AddOwner(typeof(GridViewComboBoxColumn), new FrameworkPropertyMetadata(string.Empty, NotifyPropertyChangeForRefreshContent));
        #endregion


        /// <summary>
        /// A null binding clears any binding already set on the property instead of leaving it in
        /// place.
        /// </summary>
        private static void ApplyBinding(BindingBase binding, DependencyObject target, DependencyProperty property)
        {
            if (binding != null)
                BindingOperations.SetBinding(target, property, binding);
            else
                BindingOperations.ClearBinding(target, property);
        }

        /// <summary>
        /// Shared by all three dependency properties; the event carries e.Property.Name, so
        /// listeners receive DisplayMemberPath, ItemsSource or SelectedValuePath as the changed
        /// name.
        /// </summary>
        private static void NotifyPropertyChangeForRefreshContent(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Reason: a GridViewColumn is not in VisualTree. So if i set this properties, the GridView ignores this.
            // But GridViewRowPresenter has binding to the Content - the column
            if (d is GridViewComboBoxColumn gridViewComboBoxBindingColumn)
                gridViewComboBoxBindingColumn.OnPropertyChanged(new PropertyChangedEventArgs(e.Property.Name));//kind of forcing 
        }

    }
}
