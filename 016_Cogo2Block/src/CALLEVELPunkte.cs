using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

using AutoCAD.Extensions.ApplicationServices;

using PelsaVel.AutoCAD.UI.Runtime;

using Cogo2Block.CodeData;
using Cogo2Block.Datenstrukturen;
using Cogo2Block.InsertBlock;
using Cogo2Block.Properties;

namespace Cogo2Block {
    /// <summary>
    /// The command CALLEVELPunkte: COGO points become the blocks of their codes in the symbol
    /// table.
    /// </summary>
    public static class CALLEVELPunkte {
        /// <summary>
        /// With a licence, the settings dialog; on OK the settings are saved, the points converted
        /// and each point that got no block written to the command line.
        /// </summary>
        [CommandMethod("CALLEVELPunkte")]
        public static void Start() {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            doc.HandleException(() => Cogo2BlockAddin.Instance.Licensed(() => {
                Cogo2BlockSettings settings = new Cogo2BlockSettings();
                if (Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(new UI.MainWindow(settings, Cogo2BlockAddin.Instance)) == true) {
                    Settings.Default.Save();
                    foreach (UI.errGridItem err in cogo2Block(doc, settings)) {
                        edWriteln(err.ToString());
                    }
                }
            }));
        }

        /// <summary>
        /// A block per COGO point of the drawing from the symbol table pathDB (XML if it ends in
        /// .xml, else CSV); with deleteCogo the points that got their block are deleted, with
        /// exportDwg the drawing is then saved as ExportDwgPath. Returns the points that got none.
        /// </summary>
        internal static List<UI.errGridItem> cogo2Block(Document doc, Cogo2BlockSettings settings) {
            ICodeData codeData;
            if (string.Equals(Path.GetExtension(Settings.Default.pathDB), ".xml", System.StringComparison.OrdinalIgnoreCase)) {
                codeData = new CallevelXml(Settings.Default.pathDB);
                codeData.open();
            } else {
                codeData = new CallevelCsv(Settings.Default.pathDB);
            }
            InsertDWG insertDWG = new InsertDWG(codeData, Settings.Default.pathDWGs, doc, new OtherAttributes(Settings.Default.usrDefProp), (PNrContains)Settings.Default.pNrContains);

            List<UI.errGridItem> errors = new List<UI.errGridItem>();
            using (doc.LockDocument()) {
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction()) {
                    foreach (ObjectId id in CivilDocument.GetCivilDocument(doc.Database).CogoPoints.Cast<ObjectId>().ToList()) {
                        CogoPoint cogoPt = (CogoPoint)tr.GetObject(id, OpenMode.ForWrite);
                        UI.errGridItem err = insertDWG.insertBlock(cogoPt);
                        if (err != null) {
                            errors.Add(err);
                        } else if (Settings.Default.deleteCogo) {
                            cogoPt.Erase();
                        }
                    }
                    tr.Commit();
                }
                codeData.close();
                if (Settings.Default.exportDwg) {
                    doc.Database.SaveAs(settings.ExportDwgPath, DwgVersion.Current);
                }
            }
            return errors;
        }

        /// <summary>
        /// Writes the text as a line of its own on the command line of the current drawing.
        /// </summary>
        public static void edWriteln(string text) {
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + text);
        }
    }
}
