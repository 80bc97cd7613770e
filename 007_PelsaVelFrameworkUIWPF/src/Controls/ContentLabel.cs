/*
 * Pairs a header with content and adds a description, a label width and a header position as
 * dependency properties. The control holds only these values, and its layout comes from the
 * template that the default style key set in the static constructor selects, with PART_Header and
 * Part_Content as its declared parts.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    [TemplatePart(Name = "PART_Header", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "Part_Content", Type = typeof(ContentPresenter))]
    public class ContentLabel : HeaderedContentControl
    {
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(object), typeof(ContentLabel), new PropertyMetadata(null));

        /// <summary>
        /// The NaN default leaves the width unset, so WPF sizes the label to its content.
        /// </summary>
        public static readonly DependencyProperty LabelWidthProperty = DependencyProperty.Register("LabelWidth", typeof(double), typeof(ContentLabel), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Registered without metadata, so it defaults to Dock.Left, the first value of Dock.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Dock), typeof(ContentLabel));

        [Category("Common"), Description("Inhalt des beschreibenden Feldes")]
        public object Description
        {
            get { return GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        /// LengthConverter lets XAML give values such as Auto, which becomes NaN, or lengths with
        /// units.
        /// </summary>
        [Category("Layout"), Description("The Width of the Label"), TypeConverter(typeof(LengthConverter))]
        public double LabelWidth
        {
            get { return (double)GetValue(LabelWidthProperty); }
            set { SetValue(LabelWidthProperty, value); }
        }

        [Category("Layout")]
        [Description("Location of the Header.")]
        public Dock Orientation
        {
            get { return (Dock)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        static ContentLabel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ContentLabel), new FrameworkPropertyMetadata(typeof(ContentLabel)));
        }
    }
}
