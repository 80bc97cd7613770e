/*
 * A Selector that wraps each item in a ListBoxItem whose Content follows the item's
 * DisplayMemberPath. Orientation and a margin per item are exposed for the default style keyed to
 * this type, which the static constructor registers.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    [TemplatePart(Name = "RadioButtonGroup", Type = typeof(RadioButtonGroup))]
    public class RadioButtonGroup : Selector
    {
        static RadioButtonGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioButtonGroup), new FrameworkPropertyMetadata(typeof(RadioButtonGroup)));
        }
        protected override DependencyObject GetContainerForItemOverride()
        {
            ListBoxItem lbi = new ListBoxItem();
            // The path string is read once, when the container is created, so a later change to
            // DisplayMemberPath does not rebind containers that already exist.
            lbi.SetBinding(ListBoxItem.ContentProperty, DisplayMemberPath);
            return lbi;
        }
        #region Dependency Properties

        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(RadioButtonGroup), new PropertyMetadata(Orientation.Horizontal));
        /// <summary>
        /// The default margin is 5 on the left and right and 0 on the top and bottom.
        /// </summary>
        public static readonly DependencyProperty RadioButtonMarginProperty = DependencyProperty.Register("RadioButtonMargin", typeof(Thickness), typeof(RadioButtonGroup),new PropertyMetadata(new Thickness(5.0,0.0,5.0,0.0)));
        #endregion Dependency Properties

        #region Public Properties

        [Description("Ausrichtung der RadioButtons"), Category("Layout")]
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        [Description("Äußerer Rand der einzelnen RadioButtons"), Category("Layout")]
        public Thickness RadioButtonMargin
        {
            get { return (Thickness)GetValue(RadioButtonMarginProperty); }
            set { SetValue(RadioButtonMarginProperty, value); }
        }
        /// <summary>
        /// A plain CLR property with no change notification. It exposes this instance's identity
        /// hash, which stays stable for the instance's lifetime because DependencyObject seals
        /// GetHashCode.
        /// </summary>
        public int HashCode
        {
            get 
            {
                return this.GetHashCode();
            }
        }

        #endregion Public Properties
    }
}
