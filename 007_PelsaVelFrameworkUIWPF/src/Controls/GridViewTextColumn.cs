/*
 * Chooses between a TextBox and a TextBlock for each cell, both with Text bound through the
 * column's DisplayMemberBinding, and does so in two ways. The constructor installs a template
 * selector that rebuilds the template from IsEditable each time it is asked. A change of
 * IsEditable also assigns a fixed CellTemplate through SetCellTemplate.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    [Obsolete("Neither working with isEditableChanged nor with TemplateSelector. Write a DataTemplate yourself!")]
    public class GridViewTextColumn : GridViewColumn
    {
        #region isEditable
        /// <summary>
        /// True to create a TextBox; creates a TextBlock otherwise
        /// </summary>
        [Category("Common"), Description("True to create a TextBox; creates a TextBlock otherwise")]
        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register("IsEditable", typeof(bool), typeof(GridViewTextColumn), new PropertyMetadata(false, isEditableChanged));


        /// <summary>
        /// Runs only when IsEditable actually changes, so with the default false no CellTemplate is
        /// assigned and the selector is the only template source.
        /// </summary>
        private static void isEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is GridViewTextColumn gridViewTextColumn && e.NewValue is bool isEditable)
                gridViewTextColumn.SetCellTemplate(isEditable);
        }
        #endregion


        #region TextColumnTemplateSelector
        private class TextColumnTemplateSelector : DataTemplateSelector
        {
            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                // A template is built only when the container passed in is a GridViewTextColumn;
                // any other container gets null.
                if (container is GridViewTextColumn gridViewTextColumn)
                {
                    //lade Template
                    FrameworkElementFactory columnTemplateContent;
                    if (gridViewTextColumn.IsEditable)
                    {
                        columnTemplateContent = new FrameworkElementFactory(typeof(TextBox));
                        columnTemplateContent.SetBinding(TextBox.TextProperty, gridViewTextColumn.DisplayMemberBinding);
                    }
                    else
                    {
                        columnTemplateContent = new FrameworkElementFactory(typeof(TextBlock));
                        columnTemplateContent.SetBinding(TextBlock.TextProperty, gridViewTextColumn.DisplayMemberBinding);
                    }

                    return new DataTemplate { VisualTree = columnTemplateContent };
                }

                return null;
            }
        }



        /// <summary>
        /// Each column gets its own selector instance at construction.
        /// </summary>
        public GridViewTextColumn() : base()
        {
            CellTemplateSelector = new TextColumnTemplateSelector();
        }
        #endregion

        /// <summary>
        /// DisplayMemberBinding is read when this runs, so a binding assigned later does not reach
        /// the template, and the new DataTemplate replaces any earlier CellTemplate.
        /// </summary>
        private void SetCellTemplate(bool isEditable)
        {
            FrameworkElementFactory columnTemplateContent;

            if (isEditable)
            {
                columnTemplateContent = new FrameworkElementFactory(typeof(TextBox));
                columnTemplateContent.SetBinding(TextBox.TextProperty, this.DisplayMemberBinding);
            }
            else
            {
                columnTemplateContent = new FrameworkElementFactory(typeof(TextBlock));
                columnTemplateContent.SetBinding(TextBlock.TextProperty, this.DisplayMemberBinding);
            }

            this.CellTemplate = new DataTemplate
            {
                VisualTree = columnTemplateContent
            };
        }
    }
}
