/*
 * Runs 020 Helmert's logic behind the parts that need WPF or the add-in class. Covered are the
 * licence refusal, picking and labelling point pairs, file round trips of pairs and parameters,
 * the report, a cancelled selection, schema checks and point-format separators. File functions
 * live on the internal type Helmert.DateiOps and are reached by reflection through Call. Most
 * tests first add a document from acad.dwt, since HelmertModel and the prompts work on the current
 * document. Pairs gives the same three pairs to each test that needs them; every call builds a new
 * list, so a test can change it freely.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Schema;
using AutoCAD.Extensions.ApplicationServices;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Helmert;
using Helmert.Data;
using Helmert.Data.Points;
using Helmert.Data.TransformableObjects;
using Helmert.Functions.Points;
using PelsaVel.Autodesk.Apps.Licensing.Client;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using PelsaVel.Stubs.LicenseServer;
using Xunit;
using LicensingSettings = PelsaVel.Autodesk.Apps.Licensing.Client.Properties.Settings;

namespace AutoCAD.Tests
{
    /// <summary>
    /// 020 Helmert. Under Mono the add-in class does not load (its base, 005's PelsaVelAutoCADAddin,
    /// holds a WPF ImageSource), and DateiOps.StringToParam, TransformablesCollection.HelmertTransform
    /// and HelmertModel.Transformieren name WPF's MessageBox: the tests start behind them.
    /// </summary>
    public class HelmertCommandTests
    {
        /// <summary>
        /// Found by name because the type is not public; Call reaches static methods whatever their
        /// access.
        /// </summary>
        private static readonly Type DateiOps = typeof(HelmertModel).Assembly.GetType("Helmert.DateiOps");

        /// <summary>
        /// Invoke wraps what the method throws in a TargetInvocationException;
        /// PointFileBreakingTheSchemaIsRefused unwraps it.
        /// </summary>
        private static object Call(string method, params object[] arguments)
            => DateiOps.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, arguments);

        private static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);

        // Source points turned by 90° about the origin and moved by (10, 10) give the targets.
        private static List<PointPair> Pairs() => new List<PointPair>
        {
            new PointPair(new EnteredPoint(new Point3d(0, 0, 1.5), "A"), new EnteredPoint(new Point3d(10, 10, 2.25), "a")),
            new PointPair(new EnteredPoint(new Point3d(10, 0, 0), "B"), new EnteredPoint(new Point3d(10, 20, 0), "b")) { UseHeight = true },
            new PointPair(new EnteredPoint(new Point3d(10, 10, 0), "C"), new EnteredPoint(new Point3d(0.0125, 20, 0), "c")),
        };

        /// <summary>
        /// Compares name plus location as strings, so order and names must match as well as
        /// coordinates.
        /// </summary>
        private static void SameLocations(IEnumerable<EnteredPoint> expected, IEnumerable<EnteredPoint> actual)
            => Assert.Equal(expected.Select(p => p.Name + p.Location), actual.Select(p => p.Name + p.Location));

        [Fact]
        public void HelmertCommandIsRefusedByTheLicenceServer()
        {
            // HelmertAddin.Helmert: doc.HandleException(() => this.Licensed(...)), whose check asks
            // the licence manager for "AutoCAD.Helmert"; refused, the command shows the licence
            // information (WPF) instead of the dialog.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 makes the system pick a free port, which is read and the listener stopped so
            // the licence server can bind it.
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var document = Application.DocumentManager.Add("acad.dwt");
            ILicenseInfo licence = null;
            // A GUID-named registry key keeps this run's licence data apart; it is deleted
            // afterwards, with false so a key never created raises no error.
            var registryKey = @"Software\AutoCAD.Tests." + Guid.NewGuid().ToString("N");
            using (new LicenseServer($"http://127.0.0.1:{port}/"))
            using (var manager = new AppLicenseManager { LicenseRegistryKey = registryKey })
            {
                // Points the licensing client at the server started above instead of its
                // configured service.
                LicensingSettings.Default["LicenseServiceUri"] = $"http://127.0.0.1:{port}/AppLicenseService.svc";
                document.HandleException(() => licence = manager.CheckLicense("AutoCAD.Helmert", 2021, "PelsaVel Helmert", 30));
            }
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(registryKey, false);

            // A refused check gives a licence that is neither valid nor a trial.
            Assert.False(licence.IsValid);
            Assert.False(licence.IsTrialLicense);
            // What the command throws reaches the command line, not AutoCAD.
            document.HandleException(() => throw new InvalidOperationException("no drawing"));
            // HandleException writes the message to the command line between newlines instead of
            // letting it propagate.
            Assert.EndsWith("\nno drawing\n", document.Editor.Output);
        }

        [Fact]
        public void PickedPointPairsAreLabelledAndCheckedPairsDeleted()
        {
            var document = Application.DocumentManager.Add("acad.dwt");
            var model = new HelmertModel();
            // EnterReferencePoints' constructor finds the bundle through HelmertAddin.Instance (see
            // above): the test imports the label block as it does and prompts without it.
            document.ImportBlockFromDwg(new FileInfo(Path.Combine("Contents", "Resources", "PelsaVel_Helmert.dwg")), "PelsaVel_Helmert");
            // GetUninitializedObject skips the constructor, so the two fields it would set are
            // filled by reflection below.
            var entry = (EnterReferencePoints)FormatterServices.GetUninitializedObject(typeof(EnterReferencePoints));
            typeof(EnterReferencePoints).GetField("_doc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(entry, document);
            // Count is 0 here, so numbering starts at 1 and the pairs are named Q1/Z1, Q2/Z2.
            typeof(EnterReferencePoints).GetField("_startIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(entry, model.Points.Count + 1);
            // Picks alternate source and target: (0,0) and (10,10) make pair 1, (10,0) and (10,20)
            // make pair 2. The Finish keyword then ends the entry.
            foreach (var pick in new[] { new Point3d(0, 0, 0), new Point3d(10, 10, 0), new Point3d(10, 0, 0), new Point3d(10, 20, 0) })
                document.Editor.Answers.Enqueue(new PromptPointResult(PromptStatus.OK, pick));
            document.Editor.Answers.Enqueue(new PromptPointResult(PromptStatus.Keyword, default, "Finish"));

            foreach (var pair in entry.Prompt())
                model.Points.Add(pair);

            Assert.Equal(new[] { "Q1 Z1", "Q2 Z2" }, model.Points.Select(pp => pp.Source.Name + " " + pp.Target.Name));
            Assert.Contains("Pick the source point [SourcesFirst/Finish]", document.Editor.Output);
            Assert.Contains("Pick the target point of Q2", document.Editor.Output);
            // These two pairs are A→a and B→b of Pairs without heights, so the fitted rotation is
            // 90° to 9 decimals.
            Assert.Equal(90, model.TransformationsParameter.Rotation.RadZ.Degree, 9);
            // Each pair leaves two label blocks at the picked points, text first, then position.
            Assert.Equal(new[] { "Q1(0,0,0)", "Z1(10,10,0)", "Q2(10,0,0)", "Z2(10,20,0)" }, Labels(document));

            // Index 1 is Q2; it is unchecked, so only Q1 counts as checked and is deleted.
            model.Points[1].IsChecked = false;
            model.DeleteCheckedPoints();

            Assert.Equal("Q2", model.Points.Single().Source.Name);
            // The remaining pair is checked again after the delete.
            Assert.True(model.Points.Single().IsChecked);
            Assert.Equal(new[] { "Q2(10,0,0)", "Z2(10,20,0)" }, Labels(document));
            // With one pair left the parameters are no longer valid.
            Assert.False(model.TransformationsParameter.IsValid);

            // a cancelled target ends the entry: no pairs, the new source's label removed
            document.Editor.Answers.Enqueue(new PromptPointResult(PromptStatus.OK, new Point3d(5, 5, 0)));
            // Only a source pick is queued, so the target prompt after it gets no point; Prompt
            // returns no pair and the label it placed for that source is gone.
            Assert.Empty(entry.Prompt());
            Assert.Equal(new[] { "Q2(10,0,0)", "Z2(10,20,0)" }, Labels(document));
        }

        /// <summary>
        /// Single requires each label block to hold exactly one attribute; the result is its text
        /// followed by the block position.
        /// </summary>
        private static string[] Labels(Document document) => TransactionHelper.Wrap(transaction =>
        {
            var blockTable = (BlockTable)transaction.GetObject(document.Database.BlockTableId, OpenMode.ForRead);
            return ((BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead)).Cast<ObjectId>()
                .Select(id => transaction.GetObject(id, OpenMode.ForRead)).OfType<BlockReference>()
                .Select(label => ((AttributeReference)transaction.GetObject(label.AttributeCollection.Cast<ObjectId>().Single(), OpenMode.ForRead)).TextString + label.Position)
                .ToArray();
        });

        [Fact]
        public void PointPairsAndParametersKeepTheirValuesThroughTheirFiles()
        {
            Application.DocumentManager.Add("acad.dwt");
            var pairs = Pairs();
            var model = new HelmertModel();
            string xml = TempFile(".xml"), text = TempFile(".txt"), xhtp = TempFile(".xhtp"), parameters = TempFile(".txt");

            // DateiOps.ExportPoints / ImportPoints behind their file dialogs.
            Call("writePointsXml", pairs, xml);
            // setPoints takes the pairs read back from XML, so the model's points below are the
            // ones that survived the file.
            model.setPoints((List<PointPair>)Call("readPointsXml", xml));
            File.WriteAllLines(text, (List<string>)Call("pointToString", pairs));
            // The cast to object passes the string array as one argument; without it the params
            // array would spread the lines as separate arguments.
            var fromText = (List<PointPair>)Call("stringToPoint", (object)File.ReadAllLines(text));

            SameLocations(pairs.Select(pp => pp.Source), model.Points.Select(pp => pp.Source));
            SameLocations(pairs.Select(pp => pp.Target), model.Points.Select(pp => pp.Target));
            // Only the XML keeps UseHeight, which is true only for pair B; the text form is
            // checked for target locations alone.
            Assert.Equal(new[] { false, true, false }, model.Points.Select(pp => pp.UseHeight));
            SameLocations(pairs.Select(pp => pp.Target), fromText.Select(pp => pp.Target));

            // DateiOps.ExportTp / ImportTp behind their file dialogs.
            var tp = model.TransformationsParameter;
            // The .xhtp file must give back every field listed below, compared as one array.
            Call("writeTpXml", tp, xhtp);
            var read = (TransformationsParameter)Call("readTpXml", xhtp);
            Assert.Equal(new object[] { tp.Translation, tp.SrcPt, tp.TgtPt, tp.Skalierung, tp.Rotation.RadZ.Radian, tp.TrafoCtr, tp.IsInverted, tp.Redundancy, tp.DoScale },
                new object[] { read.Translation, read.SrcPt, read.TgtPt, read.Skalierung, read.Rotation.RadZ.Radian, read.TrafoCtr, read.IsInverted, read.Redundancy, read.DoScale });
            // StringToParam (WPF in its catch) reads lines 3-8, 10 and 13 of the text file.
            Call("paramToString", parameters, tp);
            // Only lines of the form KEY|value count; values are parsed with the report's number
            // format.
            var values = File.ReadAllLines(parameters).Select(line => line.Split('|')).Where(f => f.Length == 2).ToDictionary(f => f[0], f => double.Parse(f[1], ReportHelper.ReportFormat));
            // Written with 15 significant digits.
            Assert.Equal(new[] { tp.SrcPt[0], tp.SrcPt[1], tp.TgtPt[0], tp.TgtPt[1], tp.Translation[0], tp.Translation[1], tp.Rotation.RadZ.Radian, tp.Skalierung }.Select(v => Math.Round(v, 12)),
                new[] { "QSPR", "QSPH", "ZSPR", "ZSPH", "TX", "TY", "RAR", "SF" }.Select(key => Math.Round(values[key], 12)));
        }

        [Fact]
        public void ReportHoldsTheParametersAndTheResidualsOfEachPair()
        {
            Application.DocumentManager.Add("acad.dwt");
            var model = new HelmertModel();
            model.setPoints(Pairs());
            var tp = model.TransformationsParameter;
            var report = TempFile(".txt");
            // The name of the transformation is asked in a WinForms input box: cancelled here.
            new Thread(() =>
            {
                // Polls every 100 ms until the input box appears, then closes it through Invoke on
                // the thread that owns it.
                while (System.Windows.Forms.Application.OpenForms.Count == 0)
                    Thread.Sleep(100);
                var box = System.Windows.Forms.Application.OpenForms[0];
                box.Invoke(new Action(box.Close));
            }) { IsBackground = true }.Start();

            // Only checked pairs are passed, here all three; no errors and no transformed objects
            // are reported.
            DateiOps.GetMethod("Protokoll").Invoke(null, new object[] { report, tp, model.Points.Where(pp => pp.IsChecked), 0, new TransformationError[0], new TransformableObject[0] });

            var lines = File.ReadAllLines(report);
            // Numbers in the report use the "N" format of ReportFormat, so the expected lines are
            // built the same way.
            Assert.Contains("Drehwinkel [°]:               " + tp.Rotation.RadZ.Degree.ToString("N", ReportHelper.ReportFormat), lines);
            Assert.Contains("Translation Rechtswert:        " + tp.Translation[0].ToString("N", ReportHelper.ReportFormat), lines);
            foreach (var pair in model.Points)
            {
                // For each pair the source line is found; the next line ends with that pair's
                // residual and the line after holds the target.
                var source = Array.IndexOf(lines, pair.Source.ToReport(ReportHelper.ReportFormat));
                Assert.Equal(pair.RestklaffungD(tp).ToString("N", ReportHelper.ReportFormat), lines[source + 1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Last());
                Assert.Equal(pair.Target.ToReport(ReportHelper.ReportFormat), lines[source + 2]);
            }
            // Target c is (0.0125, 20) where (0, 20) would fit exactly, so at least one residual
            // exceeds 0.001.
            Assert.True(model.Points.Max(pp => pp.RestklaffungD(tp)) > 0.001);
        }

        [Fact]
        public void CancelledSelectionKeepsTheChosenObjects()
        {
            // A selection ending in OK goes on to the evaluation limit (HelmertAddin, see above), the
            // layer keyword to the LayerListWindow (WPF), and the transformation names MessageBox.
            var document = Application.DocumentManager.Add("acad.dwt");
            var model = new HelmertModel();
            // Held so the test can show that the cancelled selection leaves the same collection
            // object in place.
            var chosen = model.Linien;

            model.ObjekteWaehlen();

            Assert.Same(chosen, model.Linien);
            // The selection prompt offers the Layer keyword and is the last thing written.
            Assert.EndsWith("\nAdd objects to selection or [Layer]", document.Editor.Output);
        }

        [Fact]
        public void PointFileBreakingTheSchemaIsRefused()
        {
            var file = TempFile(".xml");
            // The source point lacks a target and its SourcePoint fields, which the schema
            // rejects.
            File.WriteAllText(file, "<PointPairs><PointPair><SourcePoint Name=\"A\" Easting=\"1\" Northing=\"2\" /></PointPair></PointPairs>");

            var refused = Assert.Throws<TargetInvocationException>(() => Call("readPointsXml", file));

            // Reading validates against a schema; the validation error arrives wrapped by the
            // reflection call.
            Assert.IsType<XmlSchemaValidationException>(refused.InnerException);
        }

        [Fact]
        public void SeparatorsOfThePointFormat()
        {
            // Each case gives eight separator characters; an empty format gives eight spaces.
            Assert.Equal("        ", new string((char[])Call("GetSeparators", "")));
            Assert.Equal(";;;|;;;|", new string((char[])Call("GetSeparators", ";|\r\n")));
            Assert.Equal(",;; ,;;|", new string((char[])Call("GetSeparators", ",; |")));
        }
    }
}
