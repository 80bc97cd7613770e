/*
 * Turns a grid column into a check-box column whose header check box both shows and sets a boolean
 * property on every row item. Setting IsCheckBoxColumn to true builds two templates: each cell
 * check box binds to the item property named by DisplayMemberPath, and the header check box binds
 * to AllItemsChecked on the column itself. AllItemsChecked reaches the rows by reflection. It
 * finds the enclosing ListView, then the DataContext property that the ListView's ItemsSource
 * binding resolved to, then each item's DisplayMemberPath property. A cell click raises
 * PropertyChanged for AllItemsChecked so the header re-reads the combined state, and errors along
 * the way are shown in a message box instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PelsaVel.Framework.UI.WPF.Utilities;
using System.Xml.Serialization;
using System.Windows.Controls.Primitives;
using System.Xml.Schema;
using MessageBox = System.Windows.MessageBox;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    public class CheckGridViewColumn : GridViewColumn
    {

        #region AllItemsChecked
        /// <summary>
        /// Three-state summary of the rows: true when every item's DisplayMemberPath property is
        /// true, false when every one is false, and null when they are mixed or on any error. An
        /// empty collection yields true, because the first All check passes with no items. Setting
        /// it writes the value to every item.
        /// </summary>
        [Description("Do not bind to!")]
        public bool? AllItemsChecked
        {
            get
            {
                try
                {

                    // The ListView is the first one GetParents yields; First throws when there is
                    // none, which lands in the catch.
                    ListView parentView = (ListView)this.GetParents().First(o => o is ListView);

                    object itemsSourceOwner = parentView.DataContext;

                    // Only the name of the property the ItemsSource binding resolved is used, and
                    // the collection is then read by reflection from the DataContext's type, so
                    // ItemsSource must be bound to a property of the DataContext itself.
                    string column = parentView.GetBindingExpression(ListView.ItemsSourceProperty).ResolvedSourcePropertyName;

                    if (column == null)
                        return null; 

                    // Each item's value is cast to bool, so the property must hold a non-null bool
                    // or the cast throws during enumeration. The sequence is lazy and is walked
                    // again by each All call: for items true, false the first All stops at false,
                    // the second at true, and the result is null.
                    IEnumerable<bool> booleans = ((IEnumerable)itemsSourceOwner.GetType().GetProperty(column).GetValue(itemsSourceOwner))
                    .Cast<object>().Select(o => (bool)o.GetType().GetProperty(DisplayMemberPath).GetValue(o));


                    if (booleans.All(b => b))
                        return true;
                    else if (booleans.All(b => !b))
                        return false;
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());

                    return null;
                }
            }
            // Runs when the header check box changes through its binding; the cell check boxes
            // show the new values only if the items raise change notifications for that property.
            set
            {
                try
                {

                    ListView parentView = (ListView)this.GetParents().First(o => o is ListView);

                    object itemsSourceOwner = parentView.DataContext;

                    string column = parentView.GetBindingExpression(ListView.ItemsSourceProperty).ResolvedSourcePropertyName;

                    IEnumerable objects = (IEnumerable)itemsSourceOwner.GetType().GetProperty(column).GetValue(itemsSourceOwner);

                    // GetValueOrDefault writes a null header state as false to every item.
                    foreach (object o in objects)
                        o.GetType().GetProperty(DisplayMemberPath).SetValue(o, value.GetValueOrDefault());

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.ToString());
                }
            }
        }

        #endregion

        #region DisplayMemberPath

        /// <summary>
        /// Das Property des CollectionItem, auf das eine DisplayMemberBinding durchgeführt werden soll.
        /// </summary>
        [Category("Common"), Description("Das Property des CollectionItem, auf das eine DisplayMemberBinding durchgeführt werden soll.")]
        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(CheckGridViewColumn), new PropertyMetadata(string.Empty));

        #endregion 

        /// <summary>
        /// Makes the column a CheckBox-Column
        /// </summary>
        #region IsCheckBoxColumn

        [Category("Common"), Description("Set to True!")]
        public bool IsCheckBoxColumn
        {
            get { return (bool)GetValue(IsCheckBoxColumnProperty); }
            set { SetValue(IsCheckBoxColumnProperty, value); }
        }

        #endregion

        public static readonly DependencyProperty IsCheckBoxColumnProperty =
          DependencyProperty.Register("IsCheckBoxColumn", typeof(bool), typeof(CheckGridViewColumn), new PropertyMetadata(false, isCheckBoxColumnChanged));


        /// <summary>
        /// Templates are built only when the value becomes true. Header and DisplayMemberPath are
        /// read at that moment, so both must be set before IsCheckBoxColumn, and later changes to
        /// them do not reach the templates.
        /// </summary>
        private static void isCheckBoxColumnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                CheckGridViewColumn column = d as CheckGridViewColumn;

                if (column != null && e.NewValue != null && (bool)e.NewValue == true)
                {

                    var headerTemplate = new DataTemplate();

                    FrameworkElementFactory headerTemplateContent = new FrameworkElementFactory(typeof(CheckBox));

                    headerTemplateContent.SetValue(CheckBox.ContentProperty, column.Header);

                    headerTemplate.VisualTree = headerTemplateContent;

                    // The binding's Source is the column, so the header reads AllItemsChecked
                    // through the column's change notifications and not through its own
                    // DataContext.
                    headerTemplateContent.SetBinding(CheckBox.IsCheckedProperty, new Binding("AllItemsChecked") { Source = column });

                    column.HeaderTemplate = headerTemplate;

                    DataTemplate cellTemplate = new DataTemplate();

                    FrameworkElementFactory cellTemplateContent = new FrameworkElementFactory(typeof(CheckBox));

                    // Relative to each row's item; IsChecked binds two-way by default, so a click
                    // writes back to the item's property.
                    cellTemplateContent.SetBinding(CheckBox.IsCheckedProperty, new Binding(column.DisplayMemberPath));
                    // A row's click changes the sum the header shows.
                    cellTemplateContent.AddHandler(CheckBox.ClickEvent, new RoutedEventHandler((s, a) => column.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AllItemsChecked)))));

                    cellTemplate.VisualTree = cellTemplateContent;

                    column.CellTemplate = cellTemplate;
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
        }


    }
}
