using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.EditorInput;

namespace Cogo2Block.CodeData {
    internal class CallevelCsv : ICodeData {
        private string path;
        private HashSet<SymbolProperty> symbolProperties;
        public CallevelCsv(string pathZuCsv) {
            path = pathZuCsv;
            symbolProperties = new HashSet<SymbolProperty>();
            // A null path leaves the table empty, so every lookup then throws ArgumentException.
            if(!(path is null)) {
                open();
            }
        }

        /// <summary>
        /// The first line is a header and is skipped. Each data line holds five semicolon-separated
        /// fields, and the fifth must be an integer. Fields beyond five are ignored. The counter
        /// matches file line numbers, so the first data line is 2. A badly formatted or short line
        /// is reported and skipped. Any other exception stops the read and closes the file.
        /// </summary>
        public void open() {
            using StreamReader sr = new StreamReader(path);
            sr.ReadLine();
            string tmpLine = sr.ReadLine();
            int i = 1;
            while (!(tmpLine is null)) {
                i++;
                try {
                    string[] tmpTeile = tmpLine.Split(';');
                    SymbolProperty tmpSymbolProperty = new SymbolProperty(tmpTeile[0], tmpTeile[1], tmpTeile[2], tmpTeile[3], Convert.ToInt32(tmpTeile[4]));
                    symbolProperties.Add(tmpSymbolProperty);
                } catch(FormatException e) {
                    CALLEVELPunkte.edWriteln("Fehler beim Einlesen der .csv-Datei: Zeile " + i.ToString() + " falsches Format");
                } catch(IndexOutOfRangeException e) {
                    CALLEVELPunkte.edWriteln("Fehler beim Einlesen der .csv-Datei: Zeile " + i.ToString() + " zu wenig Elemente");
                }

                tmpLine = sr.ReadLine();
            }
            sr.Close();
        }

        /// <summary>
        /// Case-sensitive exact match on either the code or the description. If several entries
        /// match, the first found wins.
        /// </summary>
        public SymbolProperty getInfos(string bezeichnung) {
            SymbolProperty tmpResult = null;
            try {
                tmpResult = symbolProperties.Where(sp => sp.getStringCode() == bezeichnung || sp.getDescription() == bezeichnung).First();
            } catch(InvalidOperationException e) {
                throw new ArgumentException("Kurzbeschreibung: '" + bezeichnung + "' nicht in Symbol-CSV gefunden");
            }
            return tmpResult;
        }

        public void close() {
            
        }

        public string getPath() {
            return path;
        }
    }
}
