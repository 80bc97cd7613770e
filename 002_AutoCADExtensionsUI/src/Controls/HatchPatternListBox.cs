/*
 * Plain list box whose item source is HatchPatterns.Instance.AllPatterns, assigned when the
 * control raises Initialized so that the value is set after XAML properties are applied.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.UI.Controls
{
    public class HatchPatternListBox : ListBox
    {
        public HatchPatternListBox()
        {
            this.Initialized += (s, e) => ((HatchPatternListBox)s).UpdateItemsSource();
        }

        private void UpdateItemsSource()
        {
            ItemsSource = HatchPatterns.Instance.AllPatterns;
        }
    }
}
