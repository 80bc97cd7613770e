/*
 * Checks the scale add-in's save handler on a stub Inventor. Each test starts from one drawing: a
 * part view at 1:2 twice and a 2:1 detail on the first sheet, and an assembly view at 1:5 on a
 * second sheet. It then saves and reads the User Defined Properties back through Value. The
 * handler is wired by hand in the constructor because activation here runs with the licence
 * refused. Tests that change Settings.Default rely on Dispose reloading them, so one test's
 * options do not leak into the next.
 */
using Inventor.Stub;
using System;
using System.Linq;
using Set.Scale.Inv;
using Xunit;
using Settings = Set.Scale.Inv.Properties.Settings;

namespace Inventor.Tests
{
    /// <summary>
    /// 024 Set scale on the stand-in: before a drawing is saved, its scales and units go into the
    /// iProperties the settings name.
    /// </summary>
    public class SetScaleTests : IDisposable
    {
        private readonly StubApplication _application;
        private readonly StubDrawingDocument _drawing;

        /// <summary>
        /// Activated with the licence refused, the save handler subscribed as Activate does with a
        /// licence; a drawing of a part (mm) at 1:2 with a detail at 2:1 and, on a second sheet, of
        /// an assembly (in) at 1:5.
        /// </summary>
        public SetScaleTests()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out _application);
            // Binds the add-in's OnSaveDocument by name; if that method is renamed or its
            // signature changes, CreateDelegate throws here and every test in the class fails in
            // setup.
            _application.ApplicationEvents.OnSaveDocument += (ApplicationEventsSink_OnSaveDocumentEventHandler)Delegate.CreateDelegate(typeof(ApplicationEventsSink_OnSaveDocumentEventHandler), addIn, "OnSaveDocument");

            var part = new StubPartDocument(_application, "a.ipt");
            part.UnitsOfMeasure.LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
            var assembly = new StubAssemblyDocument(_application, "b.iam");
            assembly.UnitsOfMeasure.LengthUnits = UnitsTypeEnum.kInchLengthUnits;
            _drawing = new StubDrawingDocument(_application, "c.idw");
            var views = _drawing.Sheets.Add("Sheet:1").DrawingViews;
            views.Add("VIEW1", part, 0.5);
            // A second view at the same 0.5 scale: the expected "1:2, 2:1, 1:5" lists 1:2 once, so
            // a repeated scale is written only once.
            views.Add("VIEW2", part, 0.5);
            views.Add("A", part, 2);
            _drawing.Sheets.Add("Sheet:2").DrawingViews.Add("VIEW3", assembly, 0.2);
        }

        public void Dispose()
        {
            // Reload discards the in-memory changes a test made to Settings.Default and restores
            // the stored values.
            Settings.Default.Reload();
        }

        private object Value(string name)
        {
            // Null when no property of that name exists, which is how the tests show that nothing
            // was written.
            return _drawing.PropertySets["User Defined Properties"].Cast<Property>().SingleOrDefault(p => p.Name == name)?.Value;
        }

        [Fact]
        public void WithTheLicenceRefusedOnlyLicenceAndAboutAreOnTheDrawingRibbon()
        {
            StandIn.Activate<StandardAddInServer>(out var application);

            Assert.Equal(new[] { "Drawing" }, application.Tabs().Where(t => t.Tab.RibbonPanels.Count > 0).Select(t => t.Ribbon));
            Assert.Equal(new[] { "AppCustomizeCmd", "CAD.Inventor.SetScaleInventorLicenseInfo", "CAD.Inventor.SetScaleInventorAbout" },
                ((StubCommandManager)application.CommandManager).ControlDefinitions.Items.Select(d => d.InternalName));
        }

        [Fact]
        public void SavingADrawingWritesItsScalesAndTheUnitsOfItsModelsAndTheNextSaveUpdatesThem()
        {
            _application.SilentOperation = true;

            _drawing.Save();

            // 0.5 gives 1:2, 2 gives 2:1 and 0.2 gives 1:5, in sheet order, joined with a comma
            // and a space by default.
            Assert.Equal("1:2, 2:1, 1:5", Value("Scale"));
            Assert.Equal("mm, in", Value("Unit"));
            // It was set true before the save and is false afterwards.
            Assert.False(_application.SilentOperation);

            _drawing.Sheets.Items[1].DrawingViews.Items[0].Scale = 0.1;
            _drawing.Save();

            Assert.Equal("1:2, 2:1, 1:10", Value("Scale"));
            // Still two properties after the second save, so existing properties are updated
            // rather than added again.
            Assert.Equal(2, _drawing.PropertySets["User Defined Properties"].Cast<Property>().Count());
        }

        [Fact]
        public void TheOptionsTheDialogSavesAreTheOnesTheSaveHandlerReads()
        {
            // as OptionsCommand copies them from the confirmed dialog
            Settings.Default.PreDefinedPlaceholderIPropertyNameScale = "Massstab";
            Settings.Default.PreDefinedPlaceholderIPropertyNameUnit = "Einheit";
            Settings.Default.SpaceBehindDelimeterForScale = false;
            Settings.Default.SpaceBevorDelimiterForScale = true;
            Settings.Default.SpaceBehindDelimiterForUnit = true;
            Settings.Default.SpaceBevorDelimiterForUnit = true;
            Settings.Default.DelimiterForAdditionalScales = ";";
            Settings.Default.DelimiterForAdditionalUnits = "/";
            // With only the main scale per sheet, sheet 1 contributes 1:2 and drops its 2:1
            // detail, and sheet 2 contributes 1:5.
            Settings.Default.WriteOnlyMainScalePerSheet = true;

            _drawing.Save();

            // A space before the delimiter but none behind it gives " ;" between scales; units
            // take spaces on both sides of "/".
            Assert.Equal("1:2 ;1:5", Value("Massstab"));
            Assert.Equal("mm / in", Value("Einheit"));
            // Under the new names, the default Scale property is not created as well.
            Assert.Null(Value("Scale"));
        }

        [Fact]
        public void WithoutPropertyNamesOrOnAnotherDocumentNothingIsWritten()
        {
            var part = new StubPartDocument(_application, "d.ipt");
            Settings.Default.PreDefinedPlaceholderIPropertyNameScale = "";
            Settings.Default.PreDefinedPlaceholderIPropertyNameUnit = "";

            part.Save();
            // The part is not a drawing and the drawing has no property names to write, so both
            // sets stay empty.
            _drawing.Save();

            Assert.Empty(part.PropertySets["User Defined Properties"]);
            Assert.Empty(_drawing.PropertySets["User Defined Properties"]);
        }
    }
}
