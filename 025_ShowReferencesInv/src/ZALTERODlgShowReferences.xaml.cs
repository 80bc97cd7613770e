/*
 * WPF control that draws the reference graph. The action object becomes the DataContext, so the
 * graph and the layout algorithm come from its properties. The layout control is built in code and
 * placed inside the zoom control defined in XAML. Double-clicking a node opens its document.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WPFExtensions.Controls;

namespace Show.References.Inv
{
    /// <summary>
    /// Interaction logic for ZALTERODlgShowReferences.xaml
    /// </summary>
    public partial class ZALTERODlgShowReferences : UserControl
    {
        private ZALTEROShowReferences _cAction;

        public ZALTERODlgShowReferences(ZALTEROShowReferences cAction)
        {
            _cAction = cAction;
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // the action object from the start.
            this.DataContext = _cAction;
            InitializeComponent();
            StandardAddInServer._logger.Info("InitializeComponent for ZALTERODlgShowReferences done...");

            PocGraphLayout pocGraphLayout = new PocGraphLayout
            {
                Margin = new Thickness(10),
                OverlapRemovalAlgorithmType = "FSA",
                HighlightAlgorithmType = "Simple",

            };
            StandardAddInServer._logger.Info("Layout for ZALTERODlgShowReferences defined.");
            // OneWay: a change of algorithm on the action re-lays the graph, but the control never
            // writes a value back.
            pocGraphLayout.SetBinding(
                PocGraphLayout.LayoutAlgorithmTypeProperty,
                new Binding("LayoutAlgorithmType")
                {
                    Mode = BindingMode.OneWay,

                });
            // The graph binding has no path qualifier, so it reads the Graph property of the same
            // DataContext.
            pocGraphLayout.SetBinding(PocGraphLayout.GraphProperty, new Binding("Graph"));
            StandardAddInServer._logger.Info("Bindung for ZALTERODlgShowReferences set.");
            // Zoomer comes from the XAML, so this must run after InitializeComponent.
            Zoomer.Content = pocGraphLayout;
            StandardAddInServer._logger.Info("Content for ZALTERODlgShowReferences defined.");
        }

        //
        // StackPanel control double click => opening the in the control stored document
        //
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Single clicks are ignored and left unhandled.
            if (e.ClickCount == 2)
            {
                object cObj = ((StackPanel)sender).DataContext;
                if (cObj is ZALTEROModel)
                {
                    ZALTEROModel cCurrentModel = (ZALTEROModel)cObj;
                    cCurrentModel.OpenDocument();
                    // Only a node click is marked handled; other double-clicks keep bubbling.
                    e.Handled = true;
                }
            }
        }
    }
}
