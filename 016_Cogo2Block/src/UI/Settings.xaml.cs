using System.IO;
using System.Windows.Controls;
using System.Windows.Data;

using Cogo2Block.Datenstrukturen;

namespace Cogo2Block.UI {
    /// <summary>
    /// The settings of the command, bound to the saved settings and to the Cogo2BlockSettings of
    /// the DataContext.
    /// </summary>
    public partial class Settings : UserControl {
        public Settings() {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the loaded paths: the symbol table must exist, and the folder of the export path.
        /// </summary>
        public void loadDefaults() {
            Cogo2BlockSettings settings = (Cogo2BlockSettings)DataContext;
            settings.DbPathValid = File.Exists(Properties.Settings.Default.pathDB);
            settings.ExportPathValid = !string.IsNullOrWhiteSpace(settings.ExportDwgPath) && Directory.Exists(Path.GetDirectoryName(settings.ExportDwgPath));
        }

        private void pathChanged(object sender, DataTransferEventArgs e) {
            if (DataContext is Cogo2BlockSettings) {
                loadDefaults();
            }
        }
    }
}
