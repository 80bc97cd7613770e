/*
 * Checks the Excel export worker and the thumbnail factory against real files on disk. Each test
 * builds its inputs in a fresh temp folder through TempFile, runs GenerateExcelOutput, then
 * reopens the result with EPPlus's ExcelPackage to read cell text, bold, row height, drawings and
 * column width. The second test also reopens the template to show it is used as the starting point
 * and left unchanged. The third test turns a picture file into a thumbnail and expects a
 * FileNotFoundException for a missing path.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using PelsaVel.ExcelOutput.Table;
using PelsaVel.Thumbnails;
using Xunit;
using ExcelRow = PelsaVel.ExcelOutput.Table.ExcelRow;

public class ExcelOutputTests
{
    /// <summary>
    /// Each call makes its own random folder, so tests never share files, and a sibling such as
    /// out.xlsx can be placed beside the returned path.
    /// </summary>
    private static string TempFile(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "ExcelTests_" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    [Fact]
    public void TablesGoToTheirCellsBoldWhereAskedAndPicturesInTheirRows()
    {
        string target = TempFile("out.xlsx");
        // The target already exists with text that is not a workbook, so the export has to succeed
        // over a file that is already there.
        File.WriteAllText(target, "an older file");
        var head = new ExcelRow(new List<ExcelCell> { new ExcelCell("Thumbnail", true), new ExcelCell("Part", true) }, 0);
        var part = new ExcelRow(new List<ExcelCell> { new ExcelCell(new Bitmap(100, 50), false), new ExcelCell("Bolt", false) }, 30);
        // The asserts show the first two arguments are the start row and column. The first table
        // starts at C2, so its head fills C2:D2 and its part row fills C3:D3. The second table
        // repeats the head at row 5.
        var tables = new List<ExcelTable>
        {
            new ExcelTable(2, 3, new List<ExcelRow> { head, part }),
            new ExcelTable(5, 3, new List<ExcelRow> { head }),
        };

        new ExcelOutputWorker(null).GenerateExcelOutput(target, "", tables);

        using (var package = new ExcelPackage(new FileInfo(target)))
        {
            // Index 1 is the first sheet in this EPPlus collection, as the template test also
            // relies on.
            ExcelWorksheet sheet = package.Workbook.Worksheets[1];
            Assert.Equal("Thumbnail", sheet.Cells[2, 3].Text);
            Assert.True(sheet.Cells[2, 4].Style.Font.Bold);
            Assert.Equal("Bolt", sheet.Cells[3, 4].Text);
            Assert.False(sheet.Cells[3, 4].Style.Font.Bold);
            Assert.Equal("Part", sheet.Cells[5, 4].Text);
            // The part row was built with height 30, while the head row passed 0.
            Assert.Equal(30, sheet.Row(3).Height);
            var picture = (ExcelPicture)Assert.Single(sheet.Drawings);
            // Drawing anchors are zero-based here: From row 2 and column 2 mean cell C3, where the
            // part row's bitmap sits.
            Assert.Equal(2, picture.From.Row);
            Assert.Equal(2, picture.From.Column);
            // The picture's column must end up at least 80 / 7.0 ≈ 11.43 wide.
            Assert.True(sheet.Column(3).Width >= 80 / 7.0);
        }
    }

    [Fact]
    public void TemplateIsTheStartAndStaysAsItWas()
    {
        string template = TempFile("template.xlsx");
        using (var package = new ExcelPackage(new FileInfo(template)))
        {
            package.Workbook.Worksheets.Add("BOM").Cells[1, 1].Value = "Company";
            package.Save();
        }
        // The output is written next to the template, in the same temp folder.
        string target = Path.Combine(Path.GetDirectoryName(template), "out.xlsx");
        var rows = new List<ExcelRow> { new ExcelRow(new List<ExcelCell> { new ExcelCell("Bolt", false) }, 0) };

        new ExcelOutputWorker(template).GenerateExcelOutput(target, "", new List<ExcelTable> { new ExcelTable(3, 1, rows) });

        using (var package = new ExcelPackage(new FileInfo(target)))
        {
            ExcelWorksheet sheet = Assert.Single(package.Workbook.Worksheets);
            Assert.Equal("BOM", sheet.Name);
            Assert.Equal("Company", sheet.Cells[1, 1].Text);
            Assert.Equal("Bolt", sheet.Cells[3, 1].Text);
        }
        // A dimension of only A1 shows that "Bolt" went into the copy and not into the template.
        using (var package = new ExcelPackage(new FileInfo(template)))
            Assert.Equal("A1", package.Workbook.Worksheets[1].Dimension.Address);
    }

    [Fact]
    public void ThumbnailOfAPictureFileIsThatPictureAndAMissingFileHasNone()
    {
        // The file carries a PNG under a different extension, so the factory is expected to treat
        // it as a picture anyway.
        string file = TempFile("part.ipt");
        using (var picture = new Bitmap(40, 20))
        {
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(Color.Red);
            picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }

        using (Bitmap thumbnail = ThumbnailFactory.GetThumbnailBitmap(file))
        {
            // The 40×20 source comes back as 256×128, the same 2:1 shape, and its centre pixel
            // (128, 64) keeps the red fill.
            Assert.Equal(new Size(256, 128), thumbnail.Size);
            Assert.Equal(Color.Red.ToArgb(), thumbnail.GetPixel(128, 64).ToArgb());
        }
        Assert.Throws<FileNotFoundException>(() => ThumbnailFactory.GetThumbnailBitmap(file + ".gone"));
    }
}
