/*
 * Tests the export of a drawing's parts lists to Excel. The constructor resets the exporter's user
 * settings and points the target at a per-instance temp folder. It also adds a drawing whose one
 * sheet holds two parts lists, both referring to Frame.iam. Most tests fire the button to open the
 * options dialog, press its controls by name and reach the private TEXT_TARGET_Leave handler
 * through reflection. The written workbook is read back with EPPlus to check cell text, bold
 * headers, row height and where pictures are anchored. A modal question is answered from an
 * Application.Idle handler that a finally block removes.
 */
using BOM.Thumb_Export.Inv;
using BOM.Thumb_Export.Inv.Commands;
using Inventor.Stub;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Settings = BOM.Thumb_Export.Inv.Properties.Settings;

namespace Inventor.Tests
{
    /// <summary>
    /// 008: the parts lists of the active drawing go to Excel with thumbnails. The licence is
    /// refused, so each test makes the export command as Activate would and fires its button.
    /// </summary>
    public class ExportTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ExportTests_" + Path.GetRandomFileName());
        private readonly StubApplication _application;
        private readonly StandardAddInServer _addIn;

        public ExportTests()
        {
            Directory.CreateDirectory(_dir);
            // Settings.Default is shared by the whole process, so each value the tests rely on is
            // set here and not inherited from another test.
            var settings = Settings.Default;
            // Mono saves the settings it never loaded as empty values; Reset gives each its default.
            settings.Reset();
            settings.TargetFilePath = _dir;
            settings.TemplateFileName = "";
            settings.UseTemplate = false;
            // StartRowNr 2 and StartColNr 1 put the headers on row 2 starting at column A, and
            // ThumbHeight 40 becomes the height of data rows.
            settings.StartRowNr = 2;
            settings.StartColNr = 1;
            settings.ThumbHeight = 40;
            settings.ThumbRight = false;
            settings.HeadBold = true;
            _addIn = StandIn.Activate<StandardAddInServer>(out _application);
            ((StubDocuments)_application.Documents).Add(Drawing());
        }

        public void Dispose()
        {
            // ToList takes a snapshot of OpenForms first, because closing a form removes it from
            // the collection being enumerated.
            foreach (var form in System.Windows.Forms.Application.OpenForms.OfType<CSBOMExportDialog>().ToList())
            {
                form.Close();
            }
            _addIn.Deactivate();
        }

        [Fact]
        public void ExportPutsEachPartsListIntoTheTemplateWithItsThumbnailsAndABlankRowBetween()
        {
            var template = Path.Combine(_dir, "Template.xlsx");
            // A template with one sheet named BOM and text in A1, to show that the export writes
            // into it and does not replace it.
            using (var package = new ExcelPackage(new FileInfo(template)))
            {
                package.Workbook.Worksheets.Add("BOM").Cells["A1"].Value = "Company";
                package.Save();
            }
            Settings.Default.UseTemplate = true;
            Settings.Default.TemplateFileName = template;

            // Pressing Export also closes the dialog, which is checked next.
            Button(OpenDialog(), "BUTTON_EXPORT").PerformClick();

            Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<CSBOMExportDialog>());
            // The output name comes from the drawing: Frame.idw gives Frame.xlsx in the target
            // folder.
            using (var package = new ExcelPackage(new FileInfo(Path.Combine(_dir, "Frame.xlsx"))))
            {
                var sheet = package.Workbook.Worksheets["BOM"];
                Assert.Equal("Company", sheet.Cells["A1"].Text);
                // Header row 2 comes from StartRowNr; the thumbnail column comes first because
                // ThumbRight is off, then the list's own columns.
                Assert.Equal(new[] { "Thumbnail", "ITEM", "PART NUMBER" }, new[] { "A2", "B2", "C2" }.Select(c => sheet.Cells[c].Text));
                Assert.True(sheet.Cells["C2"].Style.Font.Bold);
                // Data starts on the row below the headers, one row for each parts-list row.
                Assert.Equal(new[] { "1", "Bolt", "2", "Nut" }, new[] { "B3", "C3", "B4", "C4" }.Select(c => sheet.Cells[c].Text));
                Assert.False(sheet.Cells["C3"].Style.Font.Bold);
                // Data rows take the ThumbHeight of 40.
                Assert.Equal(40, sheet.Row(3).Height);
                // Row 5 stays empty between the two lists, so the second list's headers start on
                // row 6.
                Assert.Null(sheet.Cells["B5"].Value);
                Assert.Equal(new[] { "Thumbnail", "DESCRIPTION", "Washer" }, new[] { "A6", "C6", "C7" }.Select(c => sheet.Cells[c].Text));
                // Only the bolt's file holds a preview: pictures in rows 3 and 7, column A.
                var pictures = sheet.Drawings.Cast<ExcelPicture>().ToList();
                // From.Row and From.Column count from zero, hence 2, 6 and 0.
                Assert.Equal(new[] { 2, 6 }, pictures.Select(p => p.From.Row));
                Assert.All(pictures, p => Assert.Equal(0, p.From.Column));
            }
            // The PDF shows the exported parts lists, not the blank template.
            Assert.Contains("Bolt", File.ReadAllText(template + ".pdf"));
        }

        [Fact]
        public void BrowseStoresTheChosenTargetFolderAndTemplateAndAChosenTargetIsOverwrittenWithoutAsking()
        {
            // The target already holds text, so any overwrite would show.
            var target = Path.Combine(_dir, "Chosen.xlsx");
            File.WriteAllText(target, "old");
            var template = Path.Combine(_dir, "Chosen template.xlsx");
            // File dialogs take queued answers in order: the first browse gets the target and the
            // second the template. The third finds the queue empty and is cancelled.
            _application.FileDialogChoices.Enqueue(target);
            _application.FileDialogChoices.Enqueue(template);
            var dialog = OpenDialog();

            // Browsing stores only the target's folder in TargetFilePath, while the box shows the
            // full file name.
            Button(dialog, "BUTTON_TARGET").PerformClick();
            ((CheckBox)dialog.Controls.Find("CheckUseTemplate", true)[0]).Checked = true;
            Button(dialog, "Search_template").PerformClick();
            Button(dialog, "Search_template").PerformClick(); // cancelled: the stored template stays

            Assert.Equal(target, dialog.Controls.Find("TEXT_TARGET", true)[0].Text);
            Assert.Equal(_dir, Settings.Default.TargetFilePath);
            Assert.Equal(template, Settings.Default.TemplateFileName);
            Assert.Equal(template, dialog.Controls.Find("textBox_template", true)[0].Text);
            ((CheckBox)dialog.Controls.Find("CheckUseTemplate", true)[0]).Checked = false;
            // Exporting without the template writes straight into the chosen file, with no
            // question because the name came from the browse dialog.
            Button(dialog, "BUTTON_EXPORT").PerformClick();
            using (var package = new ExcelPackage(new FileInfo(target)))
            {
                Assert.Equal("Bolt", package.Workbook.Worksheets[1].Cells["C3"].Text);
            }
        }

        [Fact]
        public void AnExistingNameTypedAfterBrowsingIsOverwrittenOnlyWhenTheUserSaysYes()
        {
            var typed = Path.Combine(_dir, "Typed.xlsx");
            File.WriteAllText(typed, "old");
            // Browsing first sets a target; the typed name then replaces it.
            _application.FileDialogChoices.Enqueue(Path.Combine(_dir, "Chosen.xlsx"));
            var dialog = OpenDialog();
            Button(dialog, "BUTTON_TARGET").PerformClick();
            var box = dialog.Controls.Find("TEXT_TARGET", true)[0];
            box.Text = typed;
            // The private Leave handler is invoked by reflection, as focus leaving the box would
            // do, so the typed name becomes the target.
            typeof(CSBOMExportDialog).GetMethod("TEXT_TARGET_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { box, EventArgs.Empty });
            // The overwrite question is a modal message box: answer No when it shows.
            var asked = false;
            // Runs on idle ticks: any modal form other than the dialog is taken as the question,
            // and setting its DialogResult closes it with No.
            EventHandler onIdle = (s, e) =>
            {
                var question = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialog && f.Modal);
                if (question != null)
                {
                    asked = true;
                    question.DialogResult = DialogResult.No;
                }
            };
            // The handler is removed in finally so that modal forms in later tests are not
            // answered.
            System.Windows.Forms.Application.Idle += onIdle;
            try
            {
                Button(dialog, "BUTTON_EXPORT").PerformClick();
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= onIdle;
            }

            Assert.True(asked);
            Assert.Equal("old", File.ReadAllText(typed));
        }

        [Fact]
        public void TheTargetBoxRefusesANameWithoutFolderAndKeepsAFolderThatExists()
        {
            var dialog = OpenDialog();
            var box = dialog.Controls.Find("TEXT_TARGET", true)[0];
            var leave = typeof(CSBOMExportDialog).GetMethod("TEXT_TARGET_Leave", BindingFlags.NonPublic | BindingFlags.Instance);
            // The box starts as the target folder plus the drawing's name with .xlsx.
            Assert.Equal(Path.Combine(_dir, "Frame.xlsx"), box.Text);

            // A bare name without a folder is refused, and the previous full path comes back.
            box.Text = "Parts.xlsx";
            leave.Invoke(dialog, new object[] { box, EventArgs.Empty });
            Assert.Equal(Path.Combine(_dir, "Frame.xlsx"), box.Text);

            // The folder must exist for the new path to be accepted.
            var other = Directory.CreateDirectory(Path.Combine(_dir, "Out")).FullName;
            box.Text = Path.Combine(other, "Parts.xlsx");
            leave.Invoke(dialog, new object[] { box, EventArgs.Empty });
            // Only the folder part is stored, not the file name.
            Assert.Equal(other, Settings.Default.TargetFilePath);
        }

        [Fact]
        public void ThumbnailsGoRightHeadersPlainAndARowWithoutBomRowShowsTheListsDocument()
        {
            // ThumbRight moves the thumbnail column after the list's columns: with one list
            // column, ITEM is in A and Thumbnail in B.
            Settings.Default.ThumbRight = true;
            Settings.Default.HeadBold = false;
            // After activation only this sheet's lists are exported, so the whole sheet ends on
            // row 3.
            var sheet = ((StubDrawingDocument)_application.ActiveDocument).Sheets.Add("Sheet:2");
            // Kit.iam has a preview; the row added below has no BOM row, so its picture comes from
            // the list's document.
            var list = sheet.PartsLists.Add(new StubPartsList("Purchased", new StubDocumentDescriptor(Part("Kit.iam", true)), "ITEM"));
            list.AddRow(new StubDrawingBOMRow(), "1");
            // A list with no document and no rows.
            sheet.PartsLists.Add(new StubPartsList("Empty", null, "ITEM"));
            sheet.Activate();
            var target = Path.Combine(_dir, "Kit.xlsx");

            // ExportToExcel is called directly, without the dialog.
            new CSExportIdwDataToExcel(_addIn).ExportToExcel(target, null);

            using (var package = new ExcelPackage(new FileInfo(target)))
            {
                var cells = package.Workbook.Worksheets[1].Cells;
                Assert.Equal(new[] { "ITEM", "Thumbnail", "1" }, new[] { "A2", "B2", "A3" }.Select(c => cells[c].Text));
                Assert.False(cells["A2"].Style.Font.Bold);
                // Column 1 counted from zero is B, the thumbnail column.
                Assert.Equal(1, Assert.IsType<ExcelPicture>(Assert.Single(package.Workbook.Worksheets[1].Drawings)).From.Column);
                // End.Row is 3: headers on row 2 and the one data row on row 3.
                Assert.Equal(3, package.Workbook.Worksheets[1].Dimension.End.Row); // the empty list adds nothing
            }
        }

        /// <summary>
        /// Fires the export button as Activate would make it with a licence; the dialog opens.
        /// </summary>
        private CSBOMExportDialog OpenDialog()
        {
            var command = new ExportCommand(_addIn);
            command.CreateButton("BOM Thumbnail Export OPTIONS", "UICADsysBOM_Thumb_Export", CommandTypesEnum.kFilePropertyEditCmdType,
                _addIn.AddInGuid.ToString(), "", "", null, ButtonDisplayEnum.kDisplayTextInLearningMode);
            // Execute returns with the dialog still open; Single fails if a dialog from earlier
            // were still open.
            _application.Button("UICADsysBOM_Thumb_Export").Execute();
            return System.Windows.Forms.Application.OpenForms.OfType<CSBOMExportDialog>().Single();
        }

        /// <summary>
        /// Returns the first match of a recursive search by control name.
        /// </summary>
        private static Button Button(Form dialog, string name) => (Button)dialog.Controls.Find(name, true)[0];

        /// <summary>
        /// A drawing whose sheet has two parts lists; of its parts only the bolt's file holds a
        /// preview picture.
        /// </summary>
        private StubDrawingDocument Drawing()
        {
            // The bolt appears in both lists, once as Bolt and once as Washer, so each list gets
            // one picture.
            var bolt = Part("Bolt.ipt", true);
            var nut = Part("Nut.ipt", false);
            var frame = new StubDocumentDescriptor(Part("Frame.iam", false));
            // The drawing's file name gives the default export name Frame.xlsx.
            var drawing = new StubDrawingDocument(_application, Path.Combine(_dir, "Frame.idw"));
            var sheet = drawing.Sheets.Add("Sheet:1");
            var parts = sheet.PartsLists.Add(new StubPartsList("Parts", frame, "ITEM", "PART NUMBER"));
            parts.AddRow(Row("1", bolt), "1", "Bolt");
            parts.AddRow(Row("2", nut), "2", "Nut");
            var washers = sheet.PartsLists.Add(new StubPartsList("Washers", frame, "ITEM", "DESCRIPTION"));
            washers.AddRow(Row("1", bolt), "1", "Washer");
            return drawing;
        }

        private StubDocument Part(string name, bool withPreview)
        {
            // Save writes the part's file first; with a preview, that file is then overwritten
            // with a 64 x 64 PNG, so the file itself becomes the image.
            var part = new StubDocument(_application, Path.Combine(_dir, name), DocumentTypeEnum.kPartDocumentObject);
            part.Save();
            if (withPreview)
            {
                using (var preview = new Bitmap(64, 64))
                {
                    preview.Save(part.FullFileName, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            return part;
        }

        private static StubDrawingBOMRow Row(string item, Document document)
        {
            // The BOM row ties the item to a component definition of the part document whose file
            // gives the thumbnail.
            return new StubDrawingBOMRow { BOMRow = new StubBOMRow(item, new StubComponentDefinition(document)) };
        }
    }
}
