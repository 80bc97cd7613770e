/*
 * Dialog that uses the passed settings as its data context, loads defaults into the settings
 * control, and allows OK only while those settings report TransformReady.
 */
using Cogo2Block.Datenstrukturen;

using System.Windows.Input;

namespace Cogo2Block.UI
{
    using PelsaVel.AutoCAD.UI.Runtime;
    using PelsaVel.AutoCAD.WPF;

    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public sealed partial class MainWindow : PelsaVelAddinBaseDialog
    {
        private readonly Cogo2BlockSettings cogo2BlockSettings;

        public MainWindow(Cogo2BlockSettings settings, PelsaVelAutoCADAddin addin) : base(addin)
        {
            this.InitializeComponent();
            this.cogo2BlockSettings = settings;
            this.DataContext = settings;
            // Runs after InitializeComponent, since ucSettings is created there.
            ucSettings.loadDefaults();
        }

        public override void CanOk(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = cogo2BlockSettings.TransformReady;
        }
    }
}
