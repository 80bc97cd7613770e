/*
 * Plain combo box whose item source is HatchPatterns.Instance.AllPatterns, assigned when the
 * control raises Initialized so that the value is set after XAML properties are applied.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows.Data;

namespace AutoCAD.Extensions.UI.Controls
{
    public class HatchPatternComboBox : ComboBox
    {
        public HatchPatternComboBox()
        {
            this.Initialized += (s, e) => ((HatchPatternComboBox)s).UpdateItemsSource();
        }

        private void UpdateItemsSource()
        {
            ItemsSource = HatchPatterns.Instance.AllPatterns;
        }
    }
}
