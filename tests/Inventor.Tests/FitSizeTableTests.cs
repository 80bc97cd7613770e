/*
 * Tests the fit-size table command on a millimetre drawing built on a StubApplication. The
 * constructor resets the settings, fixes offset and sort, fills one sheet with general dimensions
 * and hole notes, and creates the table button. Sizes are given in centimetres and shown in
 * millimetres: 1.0 cm with an upper deviation of 0.0015 cm appears as 10, 0.015 and a maximum of
 * 10.015. The tests read each visible row as five strings and locate the single hidden row that
 * marks the table. Dispose resets the settings again so that options do not carry over between
 * tests.
 */
using FitSize.Table.Inv.Commands;
using Inventor.Stub;
using System;
using System.IO;
using System.Linq;
using Xunit;
using FitSizeAddIn = FitSize.Table.Inv.StandardAddInServer;
using Position = FitSize.Table.Inv.ViewModels.OptionsViewModel.PositionTypeEnum;
using Settings = FitSize.Table.Inv.Properties.Settings;

namespace Inventor.Tests
{
    /// <summary>
    /// 010 on the stand-in: a millimetre drawing whose sheet (A3, title block 18 x 6 cm at the
    /// bottom right) has fit dimensions of 10 H7 (twice), 20 g6 and 30 without fit, and hole notes
    /// on a 12 H7 hole and on a 10 H7 hole. The licence is refused, so the table command is made
    /// as Activate would make it.
    /// </summary>
    public class FitSizeTableTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "FitSizeTableTests_" + Path.GetRandomFileName());
        private readonly FitSizeAddIn _addIn;
        private readonly StubApplication _application;
        private readonly StubDrawingDocument _drawing;
        private readonly StubSheet _sheet;
        private readonly TableCommand _command;
        /// <summary>
        /// One dimension style object is shared by every dimension and note in a test.
        /// </summary>
        private readonly StubDimensionStyle _style = new StubDimensionStyle();

        public FitSizeTableTests()
        {
            Directory.CreateDirectory(_dir);
            // The settings are reset first, then set to the values the tests expect: an offset of
            // -5 / 5 mm and nominal size descending.
            Settings.Default.Reset();
            Settings.Default.OffsetX = -5;
            Settings.Default.OffsetY = 5;
            Settings.Default.Sort1 = "Nominal size";
            Settings.Default.SortDirection1 = "Descending";
            _addIn = StandIn.Activate<FitSizeAddIn>(out _application);
            _drawing = new StubDrawingDocument(_application, Path.Combine(_dir, "Shaft.idw"));
            ((StubUnitsOfMeasure)_drawing.UnitsOfMeasure).LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
            _sheet = Sheet("Sheet:1");
            // The same 10 H7 fit is added twice, to check that it is listed only once.
            Dimension(_sheet, 1.0, "H7", "", 0.0015, 0);
            Dimension(_sheet, 1.0, "H7", "", 0.0015, 0);
            Dimension(_sheet, 2.0, "", "g6", -0.0007, -0.002);
            // A 30 mm dimension with no fit set, which the table leaves out.
            _sheet.DrawingDimensions.Add(new StubGeneralDimension(3.0, 2, 3, _style));
            Note(_sheet, 1.2, "H7", 0.0018);
            // A note with the same 10 H7 as the dimensions, which joins their single 10 H7 row.
            Note(_sheet, 1.0, "H7", 0.0015);
            ((StubDocuments)_application.Documents).Add(_drawing);

            _command = new TableCommand(_addIn);
            _command.CreateButton("FitSize Table", "UICADsysFitSizeTable", CommandTypesEnum.kShapeEditCmdType,
                _addIn.AddInGuid.ToString(), "", "", null, ButtonDisplayEnum.kDisplayTextInLearningMode);
        }

        public void Dispose()
        {
            _addIn.Deactivate();
            Settings.Default.Reset();
            Directory.Delete(_dir, true);
        }

        private StubSheet Sheet(string name)
        {
            var sheet = _drawing.Sheets.Add(name);
            // The title block runs from x 24 to 42 and y 0 to 6 cm, so its top-right corner (42,
            // 6) anchors the right-down position.
            sheet.TitleBlock = new StubTitleBlock(24, 0, 42, 6);
            return sheet;
        }

        private StubGeneralDimension Dimension(StubSheet sheet, double cm, string hole, string shaft, double upper, double lower)
        {
            var dimension = sheet.DrawingDimensions.Add(new StubGeneralDimension(cm, 2, 3, _style));
            // One of hole and shaft is empty. Upper and Lower are in centimetres: -0.0007 / -0.002
            // cm show as -0.007 / -0.02 mm.
            dimension.Tolerance.SetToFits(ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, hole, shaft);
            dimension.Tolerance.Upper = upper;
            dimension.Tolerance.Lower = lower;
            return dimension;
        }

        /// <summary>
        /// A note on the top edge of a hole, which bounds the part's top face and the hole's face.
        /// </summary>
        private void Note(StubSheet sheet, double cm, string fit, double upper)
        {
            var hole = new StubHoleFeature(cm);
            var tolerance = (StubTolerance)hole.HoleDiameter.Tolerance;
            tolerance.SetToFits(ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, fit, "");
            tolerance.Upper = upper;
            // The note's curve leads to an edge whose second face belongs to the hole feature.
            var edge = new StubEdge(new StubFace(), new StubFace(hole));
            // The note text reads, for example, ⌀12 H7 for 1.2 cm.
            sheet.DrawingNotes.HoleThreadNotes.Add(new StubHoleThreadNote(new StubGeometryIntent(new StubDrawingCurve(edge)), "⌀" + cm * 10 + " " + fit, cm, 2, 3, _style));
        }

        /// <summary>
        /// Keeps only visible rows and reads their cells 1 to 5, one for each column.
        /// </summary>
        private static string[][] Visible(StubCustomTable table) =>
            table.Rows.Items.Where(r => r.Visible).Select(r => Enumerable.Range(1, 5).Select(i => r[i].Value).ToArray()).ToArray();

        private static string[] Row(params string[] cells) => cells;

        /// <summary>
        /// Deviation cells hold the upper and lower values on two lines, joined by
        /// Environment.NewLine.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void TheTableListsEachFitOnceSortedInTheStoredCornerAndPressedAgainIsUpdated()
        {
            ((StubButtonDefinition)_command.ButtonDefinition).Execute();

            var table = Assert.Single(_sheet.CustomTables.Items);
            Assert.Equal("FitSize Table", table.Title);
            Assert.Equal(new[] { "Nominal size", "Fit/Size", "Deviation", "Maximum", "Minimum" }, table.ColumnTitles);
            // The rows are sorted by nominal size descending (20, 12, 10); the 30 without a fit is
            // absent, and a zero deviation shows as 0.
            Assert.Equal(new[] {
                Row("20", "g6", "-0.007" + NL + "-0.02", "19.993", "19.98"),
                Row("12", "H7", "0.018" + NL + "0", "12.018", "12"),
                Row("10", "H7", "0.015" + NL + "0", "10.015", "10") }, Visible(table));
            // Exactly one hidden row marks the table as the add-in's own.
            var marker = Assert.Single(table.Rows.Items, r => !r.Visible);
            Assert.Equal("created by App: PelsaVelFitSizeTableInventor", marker[1].Value);
            // right down, above the title block: width 15, height 3 (title, column titles, 3 rows); offset -5 / 5 mm
            Assert.Equal(42 - 15 - 0.5, table.Position.X, 6);
            // Y is the title block top 6, plus a height of 3 (five rows of 0.6 cm), plus the 0.5
            // cm offset.
            Assert.Equal(6 + 3 + 0.5, table.Position.Y, 6);

            // RemoveAt(2) drops the 20 g6 dimension, the third one added.
            _sheet.DrawingDimensions.Items.RemoveAt(2);
            ((StubButtonDefinition)_command.ButtonDefinition).Execute();

            // Pressing again updates the same marked table object and does not add a second one.
            Assert.Same(table, Assert.Single(_sheet.CustomTables.Items));
            Assert.Equal(new[] { "12", "10" }, Visible(table).Select(r => r[0]));
            Assert.Single(table.Rows.Items, r => !r.Visible);
            // With one row fewer the height falls by 0.6 to 2.4, so the table moves down to stay
            // on the title block.
            Assert.Equal(6 + 2.4 + 0.5, table.Position.Y, 6);
        }

        [Fact]
        public void SavingUpdatesTheMarkedTableOfEverySheetAndCreatesNone()
        {
            ((StubButtonDefinition)_command.ButtonDefinition).Execute();
            // Once the table exists, a fit goes on a second sheet that has no table, and a 50 h6
            // goes on the first sheet.
            var other = Sheet("Sheet:2");
            Dimension(other, 4.0, "H7", "", 0.0025, 0);
            Dimension(_sheet, 5.0, "", "h6", 0, -0.0016);
            // The private save handler is bound by name and attached to the stub's save event.
            _application.ApplicationEvents.OnSaveDocument += (ApplicationEventsSink_OnSaveDocumentEventHandler)Delegate.CreateDelegate(
                typeof(ApplicationEventsSink_OnSaveDocumentEventHandler), _addIn, "OnSaveDocument");

            Settings.Default.RefreshBySaveEvent = false;
            _drawing.Save();
            // With refresh off, the table still holds its three earlier rows.
            Assert.Equal(3, Visible(_sheet.CustomTables.Items[0]).Length);

            Settings.Default.RefreshBySaveEvent = true;
            _drawing.Save();
            // Refresh adds 50 at the top, while Sheet:2 has a fit but no marked table, so no table
            // is created there.
            Assert.Equal(new[] { "50", "20", "12", "10" }, Visible(_sheet.CustomTables.Items[0]).Select(r => r[0]));
            Assert.Empty(other.CustomTables.Items);
            Assert.True(File.Exists(_drawing.FullFileName));
        }

        [Fact]
        public void TheNineOptionsSavedAreThoseTheTableFollows()
        {
            // what the Options dialog's OK stores
            Settings.Default.CurrentPositionOption = Position.LeftUp.ToString();
            Settings.Default.OffsetX = 10;
            Settings.Default.OffsetY = -10;
            Settings.Default.Sort1 = "Fit/Size";
            Settings.Default.SortDirection1 = "Ascending";
            Settings.Default.Sort2 = "Nominal size";
            Settings.Default.SortDirection2 = "Descending";
            Settings.Default.KeepOldPosition = true;
            Settings.Default.RefreshBySaveEvent = false;
            // Save stores the values as the dialog's OK would; the command reads them from
            // Settings.Default.
            Settings.Default.Save();

            ((StubButtonDefinition)_command.ButtonDefinition).Execute();

            var table = _sheet.CustomTables.Items[0];
            // Fit/Size ascending puts both H7 rows before g6, and the tie between them is broken
            // by nominal size descending, 12 before 10.
            Assert.Equal(new[] { "12 H7", "10 H7", "20 g6" }, Visible(table).Select(r => r[0] + " " + r[1]));
            // LeftUp with an offset of 10 / -10 mm places the table 1 cm in from the left and 1 cm
            // below the 29.7 cm top of the A3 sheet.
            Assert.Equal(1, table.Position.X, 6);
            Assert.Equal(29.7 - 1, table.Position.Y, 6);

            // With KeepOldPosition on, a table the user has moved stays at (5, 20) when updated.
            table.Position = new StubPoint2d(5, 20);
            ((StubButtonDefinition)_command.ButtonDefinition).Execute();
            Assert.Equal(5, table.Position.X, 6);
            Assert.Equal(20, table.Position.Y, 6);
        }

        [Fact]
        public void AnUnknownStoredCornerFallsBackToRightDownAndUnitsScaleFromCentimetres()
        {
            Settings.Default.CurrentPositionOption = "Middle";
            // GetStoredPositionValue is static and reads the stored corner from Settings.Default.
            Assert.Equal(Position.RightDown, FitSizeAddIn.GetStoredPositionValue());
            var units = new StubUnitsOfMeasure { LengthUnits = UnitsTypeEnum.kInchLengthUnits };
            // Centimetres are the base with scale 1, and 0.393701 is inches per centimetre.
            Assert.Equal(0.393701, FitSize.Table.Inv.FitTextBase.GetUnitScale(units));
            units.LengthUnits = UnitsTypeEnum.kCentimeterLengthUnits;
            Assert.Equal(1, FitSize.Table.Inv.FitTextBase.GetUnitScale(units));
        }

        [Fact]
        public void ADrawingWithoutSheetsGetsNoTableAndNoMessage()
        {
            ((StubDocuments)_application.Documents).Add(new StubDrawingDocument(_application, Path.Combine(_dir, "Empty.idw")));

            ((StubButtonDefinition)_command.ButtonDefinition).Execute();

            // Execute returned without an exception, and the first drawing's sheet still has no
            // table.
            Assert.Empty(_sheet.CustomTables.Items);
        }
    }
}
