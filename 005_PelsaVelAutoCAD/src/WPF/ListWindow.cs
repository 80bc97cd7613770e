/*
 * Windows that show a list of items in the list box lb_entities for picking one. The generic
 * subclass fills the list from a sequence and sets a true dialog result as soon as the selection
 * changes. The caller then reads the choice through SelectedItem.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;

using System.Collections;

namespace PelsaVel.AutoCAD.WPF
{
    public abstract partial class ListWindow : Window
    {
        public ListWindow()
        {
            InitializeComponent();
        }

        protected abstract void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e);
    }

    public class TypedListWindow<T> : ListWindow
    {
        public TypedListWindow(IEnumerable<T> objectsToShow, string displayMemberPath)
        {
            lb_entities.ItemsSource = objectsToShow;
            // With a blank path the list box keeps its default item display.
            if (!String.IsNullOrWhiteSpace(displayMemberPath))
            {
                lb_entities.DisplayMemberPath = displayMemberPath;
            }
        }

        protected override void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The first selection change ends the dialog with a true result. No separate OK click
            // is needed.
            DialogResult = true;
        }

        public T SelectedItem
        {
            // For a reference type T this returns null when nothing is selected.
            get { return (T)lb_entities.SelectedItem; }
            set { lb_entities.SelectedItem = value; }
        }
    }
}
