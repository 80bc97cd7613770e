/*
 * Tests the center-lines add-in on a StubApplication. Each test gets a fresh temp folder, a
 * deleted settings file and a newly activated add-in whose drawing has two sheets of two views
 * each. The tests fire the create command's button directly. They then read back which views
 * received a centerline-settings object by walking every view of every sheet in order. Dispose
 * deletes the settings file again, so options saved in one test cannot reach the next.
 */
using Drawing.CenterLines.Inv;
using Drawing.CenterLines.Inv.Commands;
using Inventor.Stub;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Inventor.Tests
{
    /// <summary>
    /// 009 on the stand-in: a drawing with two sheets, each with two views, the second sheet
    /// active. The licence is refused, so the create command is made as Activate would make it.
    /// </summary>
    public class CenterLinesTests : IDisposable
    {
        /// <summary>
        /// The random file name keeps each test instance's folder apart; Dispose deletes it with
        /// everything inside.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "CenterLinesTests_" + Path.GetRandomFileName());
        private readonly StandardAddInServer _addIn;
        private readonly StubApplication _application;
        private readonly StubDrawingDocument _drawing;
        private readonly CreateCommand _command;

        public CenterLinesTests()
        {
            Directory.CreateDirectory(_dir);
            // The settings file sits beside the add-in assembly, outside the temp folder. It is
            // deleted before activation, so options written by an earlier test (the round-trip
            // test writes some) are not loaded in place of the defaults.
            File.Delete(SettingsFile());
            // Activate returns the StubApplication through the out parameter, and the drawing
            // below must be built on that same application.
            _addIn = StandIn.Activate<StandardAddInServer>(out _application);
            _drawing = new StubDrawingDocument(_application, Path.Combine(_dir, "Shaft.idw"));
            foreach (var name in new[] { "Sheet:1", "Sheet:2" })
            {
                var sheet = _drawing.Sheets.Add(name);
                sheet.DrawingViews.Add("VIEW1");
                sheet.DrawingViews.Add("VIEW2");
            }
            // Items[1] is Sheet:2; the first test asserts that the command comes back to it after
            // visiting both sheets.
            _drawing.Sheets.Items[1].Activate();
            ((StubDocuments)_application.Documents).Add(_drawing);

            // The tests execute the ButtonDefinition that CreateButton sets up on this command.
            _command = new CreateCommand(_addIn);
            _command.CreateButton("Adds Center Lines To Drawings", "UICADsysDrawingCenterLinesCreate", CommandTypesEnum.kShapeEditCmdType,
                _addIn.AddInGuid.ToString(), "", "", null, ButtonDisplayEnum.kDisplayTextInLearningMode);
        }

        public void Dispose()
        {
            // The round-trip test deactivates its add-in itself, so deactivation is skipped when
            // InventorApplication is already null.
            if (_addIn.InventorApplication != null)
                _addIn.Deactivate();
            File.Delete(SettingsFile());
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The same path is resolved from the add-in assembly's folder in the constructor and in
        /// Dispose.
        /// </summary>
        private string SettingsFile() => Path.Combine(Path.GetDirectoryName(typeof(StandardAddInServer).Assembly.Location), "DrawingCenterLinesInventor.config");

        /// <summary>
        /// Views are flattened sheet by sheet: indices 0-1 belong to Sheet:1 and 2-3 to Sheet:2,
        /// and a view added later lands at the end of its own sheet's part.
        /// </summary>
        private AutomatedCenterlineSettings[] Applied() =>
            _drawing.Sheets.Items.SelectMany(s => s.DrawingViews.Items).Select(v => v.CenterlineSettings).ToArray();

        [Fact]
        public void CreateAppliesTheDrawingsSettingsToEveryViewOfAllSheetsAndReturnsToTheActiveSheet()
        {
            ((StubButtonDefinition)_command.ButtonDefinition).Execute();

            // Assert.Same checks reference identity: each view must hold the drawing's own
            // settings object, not an equal copy.
            Assert.All(Applied(), s => Assert.Same(_drawing.DrawingSettings.AutomatedCenterlineSettings, s));
            // Visiting the other sheet must not leave it active.
            Assert.Same(_drawing.Sheets.Items[1], _drawing.ActiveSheet);
            Assert.False(_command.ButtonDefinition.Pressed);
        }

        [Fact]
        public void CreateWithAllSheetsOffTouchesTheActiveSheetOnly()
        {
            // Turning overwriting off does not stop views that have no settings yet: the active
            // sheet's views still get theirs below.
            _addIn.ApplSettings.CenterLinesInAllSheets = false;
            _addIn.ApplSettings.OverwriteExistingSettings = false;

            ((StubButtonDefinition)_command.ButtonDefinition).Execute();

            var applied = Applied();
            // Take(2) are Sheet:1's views, left untouched; Skip(2) are Sheet:2's views, which were
            // set.
            Assert.Equal(new AutomatedCenterlineSettings[] { null, null }, applied.Take(2));
            Assert.All(applied.Skip(2), Assert.NotNull);
        }

        [Fact]
        public void AFailingViewIsReportedAfterTheViewsBeforeItGotTheirs()
        {
            _addIn.ApplSettings.CenterLinesInAllSheets = false;
            // The draft view becomes the active sheet's third view, after VIEW1 and VIEW2.
            _drawing.Sheets.Items[1].DrawingViews.Add("DRAFT", draft: true);

            // The report is a WPF message box, which Mono cannot show: the failure surfaces there.
            var ex = Assert.ThrowsAny<Exception>(() => ((StubButtonDefinition)_command.ButtonDefinition).Execute());

            // The exception text names the WPF assembly, which shows the failure came from showing
            // the report and not from applying the settings.
            Assert.Contains("PresentationFramework", ex.ToString());
            // Views are handled in order: the two views before the draft view were set, and the
            // draft view itself got nothing.
            Assert.All(_drawing.Sheets.Items[1].DrawingViews.Items.Take(2), v => Assert.NotNull(v.CenterlineSettings));
            Assert.Null(_drawing.Sheets.Items[1].DrawingViews.Items[2].CenterlineSettings);
        }

        [Fact]
        public void SavingADrawingCreatesCentreLinesFirstOnlyWithTheOptionOn()
        {
            // what Activate does once the licence is valid
            typeof(StandardAddInServer).GetField("_createCommand", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(_addIn, _command);
            // OnSaveDocument is private, so it is bound by name with CreateDelegate and attached
            // to the stub's save event, which Save raises.
            _application.ApplicationEvents.OnSaveDocument += (ApplicationEventsSink_OnSaveDocumentEventHandler)Delegate.CreateDelegate(
                typeof(ApplicationEventsSink_OnSaveDocumentEventHandler), _addIn, "OnSaveDocument");

            // With the option off, saving leaves every view without settings.
            _addIn.ApplSettings.CenterLinesWhenSaving = false;
            _drawing.Save();
            Assert.All(Applied(), Assert.Null);

            _addIn.ApplSettings.CenterLinesWhenSaving = true;
            _drawing.Save();
            Assert.All(Applied(), Assert.NotNull);
            // The file is still written after the handler has created the center lines.
            Assert.True(File.Exists(_drawing.FullFileName));
        }

        [Fact]
        public void ActivateWithTheLicenceRefusedAddsLicenceAndAboutOnlyAndTheOptionsRoundTrip()
        {
            var panel = ((StubRibbonTab)_application.Ribbon("Drawing").RibbonTabs["id_AddInsTab"]).RibbonPanels[1];
            Assert.Equal(2, panel.CommandControls.Count);
            // A new ApplSettings has CenterLinesInAllSheets on. The loaded instance has the other
            // two options on because the constructor deleted the settings file.
            Assert.True(new ApplSettings().CenterLinesInAllSheets && _addIn.ApplSettings.CenterLinesWhenSaving && _addIn.ApplSettings.OverwriteExistingSettings);

            // what the Options dialog's OK writes back
            _addIn.ApplSettings.CenterLinesInAllSheets = false;
            _addIn.ApplSettings.OverwriteExistingSettings = false;
            // Deactivate writes the changed options to the settings file that the next activation
            // reads.
            _addIn.Deactivate();

            // A second add-in is activated in the same process and reads the file that Deactivate
            // wrote.
            var next = StandIn.Activate<StandardAddInServer>(out _);
            Assert.False(next.ApplSettings.CenterLinesInAllSheets);
            Assert.False(next.ApplSettings.OverwriteExistingSettings);
            Assert.True(next.ApplSettings.CenterLinesWhenSaving);
            // LastSaved is set when the settings are written, so a default DateTime here would
            // mean nothing was stored.
            Assert.NotEqual(default(DateTime), next.ApplSettings.LastSaved);
            // Only _addIn is handled in Dispose, and it is already deactivated, so this instance
            // is deactivated here.
            next.Deactivate();
        }
    }
}
