/*
 * Defines a ribbon control that pairs a label with an Xceed IntegerUpDown. It exposes an integer
 * Value that defaults to 0 and a Label text. The inner control's object-typed value change is
 * re-raised as a bubbling, int-typed ValueChanged routed event, so ancestors such as the dialog
 * can handle it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;
using System.ComponentModel;


namespace Helmert.UI
{
	/// <summary>
	/// Interaktionslogik für RibbonIntegerUpDown.xaml
	/// </summary>
	[TemplatePart (Name = "PART_IntegerUpDown", Type = typeof (IntegerUpDown))]
	[TemplatePart (Name = "PART_Label", Type = typeof (Label))]
	public partial class RibbonIntegerUpDown:Control
	{
		/// <summary>
		/// Label reads and writes this "Description" property, so XAML bindings and styles must use
		/// that name.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register ("Description", typeof (string), typeof (RibbonIntegerUpDown), new UIPropertyMetadata (""));

		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register ("Value", typeof (int), typeof (RibbonIntegerUpDown), new PropertyMetadata (0));
		
		public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent ("ValueChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<int>), typeof (RibbonIntegerUpDown));
		
		[Category ("Common"), Description ("Gets or sets the text that is displayed next to or below the control.")]
		public string Label
		{
			get { return (string) GetValue (DescriptionProperty); }
			set { SetValue (DescriptionProperty, value); }
		}

		[Category ("Common"), Description ("Gets or sets the numeric value.")]
		public int Value
		{
			get { return (int) GetValue (ValueProperty); }
			set { SetValue (ValueProperty, value); }
		}

		public event RoutedPropertyChangedEventHandler<int> ValueChanged
		{
			add { AddHandler (ValueChangedEvent, value); }
			remove { RemoveHandler (ValueChangedEvent, value); }
		}

		public RibbonIntegerUpDown ()
		{
			InitializeComponent ();
		}
		
		void PART_IntegerUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Non-integer or null values become 0, so a change from null to 5 is reported as 0 →
			// 5.
			var newEventArgs = new RoutedPropertyChangedEventArgs<int>((e.OldValue as int?) ?? 0, (e.NewValue as int?) ?? 0);
			newEventArgs.RoutedEvent = ValueChangedEvent;
			RaiseEvent(newEventArgs);
		}
	}
}
