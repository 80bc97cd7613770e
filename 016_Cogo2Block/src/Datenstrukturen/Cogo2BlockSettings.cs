/*
 * Holds the run options for the conversion. The export path defaults to the current drawing's name
 * with "ZERLEGT" appended, and TransformReady combines the validity flags with the settings.
 */
using Cogo2Block.Properties;

using System.IO;

using Autodesk.AutoCAD.ApplicationServices.Core;

namespace Cogo2Block.Datenstrukturen {
    public class Cogo2BlockSettings {

        public Cogo2BlockSettings() {
            string dbPath = Application.DocumentManager.CurrentDocument.Database.Filename;
            // Example: C:\plans\site.dwg gives C:\plans\siteZERLEGT.dwg.
            ExportDwgPath = Path.GetDirectoryName(dbPath) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(dbPath) + "ZERLEGT" + Path.GetExtension(dbPath);
        }

        public string ExportDwgPath { get; set; }
        
        public bool DbPathValid { get; set; }
        
        public bool ExportPathValid { get; set; }

        public bool TransformReady {
            // The export path only has to be valid when exportDwg is set.
            get => DbPathValid && Directory.Exists(Settings.Default.pathDWGs) &&
                (!Settings.Default.exportDwg || ExportPathValid);
           
        }
    }
}
