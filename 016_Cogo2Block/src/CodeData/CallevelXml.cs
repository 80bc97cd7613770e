/*
 * Looks up the block file name, layer and precision for a point code or description in an XML
 * file. The path comes from the constructor or from selectSrc, which lets the user pick a file,
 * stores it in the application settings and then loads it. getInfos reads the loaded XDocument, so
 * open or a confirmed selectSrc must run before it.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.Schema;

using Microsoft.Win32;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

using Cogo2Block.Properties;

namespace Cogo2Block.CodeData {
    internal class CallevelXml : ICodeData {
        private string path;
        private XDocument xDoc;
        private static bool valid = true;
        public CallevelXml(string pathZuXml) {
            path = pathZuXml;
        }

        public bool selectSrc(Editor ed) {
            ed.WriteMessage("\nPfad zum XML der Code-Daten wählen: " + path);
            OpenFileDialog openFileDialog = new OpenFileDialog {
                Title = "XML-Datei auswählen:",
                Filter = "XML Files (*.xml)|*.xml"
            };
            try {
                // GetDirectoryName and GetFileName can throw on a malformed path, and the empty
                // catch then leaves the dialog at its defaults.
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
                openFileDialog.FileName = System.IO.Path.GetFileName(path);
            } catch { }

            // ShowDialog returns a nullable bool, so comparing with true treats both cancel and
            // null as an abort.
            if (openFileDialog.ShowDialog() == true) {
                path = openFileDialog.FileName;
                // The new path is saved to the settings before open loads it, so a file that fails
                // to load is still stored.
                Settings.Default.pathDB = path;
                Settings.Default.Save();
                open();
                return true;
            } else {
                ed.WriteMessage("[Abbruch]");
                return false;
            }
        }

        public void open() {
            xDoc = XDocument.Load(path);
        }

        /// <summary>
        /// Synchronized locks the instance for the whole call, so concurrent lookups run one at a
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public SymbolProperty getInfos(string bezeichnung) {
            // Matching ignores case on both the Code and Bezeichnung children, so "BAUM" finds
            // Code "baum".
            var tmpElements = from Symbol in xDoc.Descendants("Symbole")
                              where Symbol.Element("Code").Value.ToLower() == bezeichnung.ToLower() ||
                                Symbol.Element("Bezeichnung").Value.ToLower() == bezeichnung.ToLower()
                              select Symbol;
            int count = tmpElements.Count();
            if (count > 0) {
                // A Precision value that is not an integer makes Convert.ToInt32 throw
                // FormatException.
                return new SymbolProperty(tmpElements.First().Element("DateiName").Value, tmpElements.First().Element("Layer").Value,
                    Convert.ToInt32(tmpElements.First().Element("Precision").Value));
            } else {
                throw new ArgumentException("Kurzbeschreibung: '" + bezeichnung + "' nicht in Symbol-XML gefunden");
            }
        }

        public void close() {
        }

        public string getPath() {
            return path;
        }
    }
}
