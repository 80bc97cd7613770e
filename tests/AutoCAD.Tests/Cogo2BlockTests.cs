/*
 * Runs 016's symbol tables and its point-to-block conversion on a fresh drawing, past the add-in
 * and settings window. A CSV table and an XML table are read from temporary files, and the tests
 * check which lookups they accept. Civil cogo points are then created and converted by
 * CALLEVELPunkte.cogo2Block. That call uses the Settings.Default values set just before
 * Cogo2BlockSettings is built. The test checks the block references, the errors, the layers
 * created, the points deleted and the exported file that result. Every test writes into its own
 * GUID-named temporary folder, so tests never share files.
 */
using System;
using System.IO;
using System.Linq;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Cogo2Block;
using Cogo2Block.CodeData;
using Cogo2Block.Datenstrukturen;
using Xunit;
using Settings = Cogo2Block.Properties.Settings;

namespace AutoCAD.Tests
{
    /// <summary>
    /// 016 Cogo2Block. Its add-in class (a PelsaVelAutoCADAddin) does not load under Mono, and the
    /// command opens the settings window (WPF) after the licence check: the tests start behind
    /// them, with the settings the window hands on.
    /// </summary>
    public class Cogo2BlockTests
    {
        /// <summary>
        /// A new GUID folder per call keeps the Symbole.csv, block drawings and plan.dwg of one
        /// test away from any other.
        /// </summary>
        private static string TempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string SymbolCsv(string folder)
        {
            var csv = Path.Combine(folder, "Symbole.csv");
            File.WriteAllLines(csv, new[]
            {
                "Code;Bezeichnung;DateiName;Layer;Precision",
                "B01;Baum;Baum.dwg;Vegetation;2",
                "S01;Schacht;Schacht.dwg;Kanal;x",
                "L01;Laterne",
                "S02;Schieber;Schieber.dwg;Wasser;3",
            });
            return csv;
        }

        [Fact]
        public void CsvSymbolTableSkipsHeaderAndBadLinesAndMatchesExactly()
        {
            // A document must exist before the table is read, because the line errors are written
            // to its editor output.
            var document = Application.DocumentManager.Add("acad.dwt");

            var table = new CallevelCsv(SymbolCsv(TempFolder()));

            // A lookup matches the code (B01) or the description (Schieber).
            Assert.Equal("Baum.dwg Vegetation 2", Describe(table.getInfos("B01")));
            Assert.Equal("Schieber.dwg Wasser 3", Describe(table.getInfos("Schieber")));
            Assert.Contains("\nFehler beim Einlesen der .csv-Datei: Zeile 3 falsches Format", document.Editor.Output);
            Assert.Contains("\nFehler beim Einlesen der .csv-Datei: Zeile 4 zu wenig Elemente", document.Editor.Output);
            // S01 was skipped for its bad precision, so it throws like an unknown code. "Code"
            // shows the header is no entry. "baum" shows the CSV lookup is case-sensitive.
            Assert.Throws<ArgumentException>(() => table.getInfos("S01"));
            Assert.Throws<ArgumentException>(() => table.getInfos("Code"));
            Assert.Throws<ArgumentException>(() => table.getInfos("baum"));
        }

        [Fact]
        public void XmlSymbolTableMatchesCodeOrDescriptionIgnoringCase()
        {
            var xml = Path.Combine(TempFolder(), "Symbole.xml");
            File.WriteAllText(xml, "<Symboltabelle><Symbole><Code>B01</Code><Bezeichnung>Baum</Bezeichnung><DateiName>Baum.dwg</DateiName>"
                + "<Layer>Vegetation</Layer><Precision>2</Precision></Symbole></Symboltabelle>");
            // Unlike the CSV test, the XML table is opened by an explicit open() before the
            // lookups.
            var table = new CallevelXml(xml);

            table.open();

            // "BAUM" and "b01" both find the entry, so the XML table ignores case for description
            // and code alike.
            Assert.Equal("Baum.dwg Vegetation 2", Describe(table.getInfos("BAUM")));
            Assert.Equal("Baum.dwg Vegetation 2", Describe(table.getInfos("b01")));
            // A missing code throws ArgumentException naming the code and the XML.
            Assert.Contains("'L01' nicht in Symbol-XML", Assert.Throws<ArgumentException>(() => table.getInfos("L01")).Message);
        }

        /// <summary>
        /// Joins file name, layer and precision with spaces, e.g. "Baum.dwg Vegetation 2".
        /// </summary>
        private static string Describe(SymbolProperty symbol) => symbol.getDateiName() + " " + symbol.getLayer() + " " + symbol.getPrecision();

        [Fact]
        public void CogoPointsBecomeTheBlocksOfTheirCodes()
        {
            // The two block drawings are written as text lines, one attribute definition each. PNR
            // sits at (0,1,0), HOEHE at (0,-1,0) and ART at (1,0,0), relative to the block's
            // insertion point.
            var folder = TempFolder();
            foreach (var symbol in new[] { "Baum.dwg", "Schieber.dwg" })
                File.WriteAllLines(Path.Combine(folder, symbol), new[] { "AttributeDefinition;Tag=PNR;Position=0,1,0", "AttributeDefinition;Tag=HOEHE;Position=0,-1,0", "AttributeDefinition;Tag=ART;Position=1,0,0" });
            var document = Application.DocumentManager.Add("acad.dwt");
            // An empty plan.dwg is read so the database has a file name. The export path
            // planZERLEGT.dwg, asserted below, is formed in the same folder from that name.
            File.WriteAllText(Path.Combine(folder, "plan.dwg"), "");
            document.Database.ReadDwgFile(Path.Combine(folder, "plan.dwg"), FileShare.Read, true, "");
            // The 1:500 scale multiplies the attribute offsets by 500. For point B01 at (10,20),
            // PNR lands at (10,20+500) = (10,520), HOEHE at (10,-480) and ART at (510,20).
            document.Database.Cannoscale = new AnnotationScale { Name = "1:500", PaperUnits = 1, DrawingUnits = 500 };
            var civil = CivilDocument.GetCivilDocument(document.Database);
            // The user-defined property "Art" gets each point's name in lower case, which comes
            // back as the ART attribute ("Eiche" gives "eiche").
            var art = civil.PointUDPs.Add("Art");
            TransactionHelper.Wrap(transaction =>
            {
                // B01 is found by its code, "Schieber" by the CSV description of S02, and XYZ by
                // neither; the third point is the one error expected.
                foreach (var (location, code, name) in new[] { (new Point3d(10, 20, 52.3125), "B01", "Eiche"), (new Point3d(30, 40, 1.5), "Schieber", "S7"), (new Point3d(50, 60, 0), "XYZ", "X") })
                {
                    var point = (CogoPoint)transaction.GetObject(civil.CogoPoints.Add(location, true), OpenMode.ForWrite);
                    point.RawDescription = code;
                    point.PointName = name;
                    point.SetUDPValue(art, name.ToLower());
                }
            });
            // What the settings window hands on.
            Settings.Default.pathDB = SymbolCsv(folder);
            // The block drawings are looked for in the same folder as the CSV.
            Settings.Default.pathDWGs = folder;
            Settings.Default.usrDefProp = "Art";
            // PName puts the point name into PNR, e.g. "Eiche" and "S7".
            Settings.Default.pNrContains = (byte)PNrContains.PName;
            // deleteCogo and exportDwg make the run remove converted points and write
            // planZERLEGT.dwg; both are checked at the end.
            Settings.Default.deleteCogo = true;
            Settings.Default.exportDwg = true;
            var settings = new Cogo2BlockSettings();

            // The returned list holds one entry per point that could not be converted; the run
            // goes on past it.
            var errors = CALLEVELPunkte.cogo2Block(document, settings);

            Assert.Equal(Path.Combine(folder, "planZERLEGT.dwg"), settings.ExportDwgPath);
            // The message gives the point number, the raw description and the table it was missing
            // from.
            Assert.Equal("Punkt 3 (XYZ): Kurzbeschreibung: 'XYZ' nicht in Symbol-CSV gefunden", errors.Single().ToString());
            var blocks = TransactionHelper.Wrap(transaction =>
            {
                var blockTable = (BlockTable)transaction.GetObject(document.Database.BlockTableId, OpenMode.ForRead);
                return ((BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead)).Cast<ObjectId>()
                    .Select(id => transaction.GetObject(id, OpenMode.ForRead)).OfType<BlockReference>()
                    .Select(block => block.Name + " " + block.Layer + " " + block.Position + string.Concat(block.AttributeCollection.Cast<ObjectId>()
                        .Select(id => (AttributeReference)transaction.GetObject(id, OpenMode.ForRead)).Select(a => " " + a.Tag + "=" + a.TextString + a.Position)))
                    .ToArray();
            });
            // Each block is named after its drawing without extension, lies on the CSV layer and
            // sits at the point. HOEHE is the height rounded to the CSV precision. B01 has
            // precision 2, so 52.3125 gives 52.31. S02 has precision 3, so 1.5 gives 1.500.
            // ToString keeps the expected text in the current culture.
            Assert.Equal(new[]
            {
                "Baum Vegetation (10,20,52.3125) PNR=Eiche(10,520,52.3125) HOEHE=" + 52.31.ToString("N2") + "(10,-480,52.3125) ART=eiche(510,20,52.3125)",
                "Schieber Wasser (30,40,1.5) PNR=S7(30,540,1.5) HOEHE=" + 1.5.ToString("N3") + "(30,-460,1.5) ART=s7(530,40,1.5)",
            }, blocks);
            // The Wasser layer did not exist in acad.dwt; the run created it for the S02 block.
            Assert.True(TransactionHelper.Wrap(transaction => ((LayerTable)transaction.GetObject(document.Database.LayerTableId, OpenMode.ForRead)).Has("Wasser")));
            // The points that got their block are deleted; the drawing is exported.
            Assert.Equal("X", TransactionHelper.Wrap(transaction => civil.CogoPoints.Cast<ObjectId>().Select(id => ((CogoPoint)transaction.GetObject(id, OpenMode.ForRead)).PointName).Single()));
            // Only the BlockReference lines are compared; the export file holds one per converted
            // point, with its layer and position.
            Assert.Equal(new[] { "BlockReference;Layer=Vegetation;Position=10,20,52.3125", "BlockReference;Layer=Wasser;Position=30,40,1.5" },
                File.ReadAllLines(settings.ExportDwgPath).Where(line => line.StartsWith("BlockReference")));
        }
    }
}
