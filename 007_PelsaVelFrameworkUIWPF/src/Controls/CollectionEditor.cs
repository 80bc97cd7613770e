/*
 * Hosts an editable list whose New and Delete commands add and remove items of a bound collection
 * through reflection. When ItemsSource changes, the public Add and Remove methods of the
 * underlying collection are looked up and cached, after unwrapping it from a CollectionView if
 * needed. The commands are enabled only while those methods were found. Adding uses the NewItem
 * factory, or without one creates an instance of the collection's first generic type argument.
 * Deleting passes the command parameter to Remove.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    [TemplatePart(Name = "PART_ListView", Type = typeof(ListView))]
    public class CollectionEditor : Control
    {
        static CollectionEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CollectionEditor), new FrameworkPropertyMetadata(typeof(CollectionEditor)));
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(CollectionEditor), new PropertyMetadata(OnItemsSourceChanged));

        [Bindable(true)]
        [Category("Content")]
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Set only by OnItemsSourceChanged and null when no such public method exists or
        /// ItemsSource is null; the CanExecute handlers read them.
        /// </summary>
        private MethodInfo AddToItemsSource, RemoveFromItemsSource;

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CollectionEditor source)
            {
                if (e.NewValue is IEnumerable newItemsSource)
                {
                    // Methods are looked up on the runtime type of the unwrapped collection; an
                    // int array, for example, has no public Add or Remove, so both stay null and
                    // both commands are disabled.
                    IEnumerable actualItemsSource = GetActualItemsSource(newItemsSource);
                    source.AddToItemsSource = actualItemsSource.GetType().GetMethod("Add");
                    source.RemoveFromItemsSource = actualItemsSource.GetType().GetMethod("Remove");
                }
                else
                    source.AddToItemsSource = source.RemoveFromItemsSource = null;
            }
        }

        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            "ItemTemplate", typeof(DataTemplate), typeof(CollectionEditor));

        [Bindable(true)]
        [Category("Content")]
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        //No Category because loss of translation, because of attribute targeting does not work
        public static readonly DependencyProperty NewItemProperty = DependencyProperty.Register(
            "NewItem", typeof(Func<object>), typeof(CollectionEditor));

        //No Description because loss of translation, because of attribute targeting does not work
        public Func<object> NewItem
        {
            get { return (Func<object>)GetValue(NewItemProperty); }
            set { SetValue(NewItemProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(CollectionEditor));

        [Category("Appearance")]
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register(
            "View", typeof(ViewBase), typeof(CollectionEditor));

        public ViewBase View
        {
            get { return (ViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        /// <summary>
        /// These bindings handle New and Delete routed from elements inside the control, such as
        /// buttons in its template, and their CanExecute handlers decide whether those elements are
        /// enabled.
        /// </summary>
        public CollectionEditor()
        {
            CommandBindings.Add(new CommandBinding(ApplicationCommands.New, AddItem, CanAddItem));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Delete, DeleteItem, CanDeleteItem));
        }

        private void AddItem(object sender, ExecutedRoutedEventArgs e)
        {
            Func<object> newItem = NewItem;

            // Without a NewItem factory, the whole try block below is the body of this if and
            // infers a factory from the collection type.
            if (newItem == null)

                //filters and wraps exceptions related to reflection
                try
                {
                    // For an ObservableCollection<Person> this yields Person. A non-generic
                    // collection has no type arguments and throws IndexOutOfRangeException, and a
                    // null ItemsSource throws NullReferenceException; both are rewrapped below
                    // with the same message.
                    Type newItemType = GetActualItemsSource(ItemsSource).GetType().GenericTypeArguments[0];

                    // Interfaces also count as abstract, so a collection whose element type is an
                    // interface needs NewItem.
                    if (newItemType.IsAbstract)
                        throw new InvalidOperationException("Could not infer Type of new Item through ItemsSource. Specify NewItem.");

                    //for string generate an empty string as value
                    if (newItemType == typeof(string))
                        newItem = () => string.Empty;
                    else
                        newItem = () => Activator.CreateInstance(newItemType);
                }
                catch (NullReferenceException ex)
                { throw new InvalidOperationException("Could not infer Type of new Item through ItemsSource. Specify NewItem.", ex); }
                catch (IndexOutOfRangeException ex)
                { throw new InvalidOperationException("Could not infer Type of new Item through ItemsSource. Specify NewItem.", ex); }


            // A null result adds nothing. Other inferred types need a public parameterless
            // constructor for Activator.
            object newItemValue = newItem();

            if (newItemValue != null)
                AddToItemsSource.Invoke(GetActualItemsSource(ItemsSource), new object[] { newItemValue });
        }

        private void CanAddItem(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = AddToItemsSource != null;
        }

        private void DeleteItem(object sender, ExecutedRoutedEventArgs e)
        {
            // The item to remove comes only from the command parameter; SelectedItem is not
            // consulted here.
            RemoveFromItemsSource.Invoke(GetActualItemsSource(ItemsSource), new object[] { e.Parameter });
        }

        private void CanDeleteItem(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = RemoveFromItemsSource != null;
        }

        //If one directly reflects into CollectionView.AddNewItem(), 
        //then op SortedList one gets the Exception "Add for ...CollectionView is not allowed."
        private static IEnumerable GetActualItemsSource(IEnumerable enumerable)
        {
            // A collection view over an ObservableCollection, for example, is unwrapped to that
            // collection; any other enumerable, including null, is returned unchanged.
            return enumerable is CollectionView collectionView
                ? collectionView.SourceCollection
                : enumerable;
        }
    }
}
