/*
 * Chooses the redundant or non-redundant data template for an entered point, based on its
 * IsRedundant flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Helmert.UI
{
	public class RedundancyTemplateSelector:DataTemplateSelector
	{
		public DataTemplate IsRedundant { get; set; }
		public DataTemplate IsNotRedundant { get; set; }

		public override DataTemplate SelectTemplate (object item, System.Windows.DependencyObject container)
		{
			if (item is Data.Points.EnteredPoint pp)
			{
				if (pp.IsRedundant)
					return IsRedundant;
				else
					return IsNotRedundant;
			}
			// Items that are not entered points receive no template from this selector.
			return null;
		}
	}
}
