namespace PelsaVel.ExcelOutput.Table
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using OfficeOpenXml;
    using OfficeOpenXml.Drawing;

    /// <summary>
    /// Writes tables into an Excel workbook (.xlsx).
    /// </summary>
    public class ExcelOutputWorker
    {
        private readonly string _templateFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelOutputWorker"/> class.
        /// </summary>
        /// <param name="templateFile">The workbook to start from; null or empty starts an empty one.</param>
        public ExcelOutputWorker(string templateFile)
        {
            _templateFile = templateFile;
        }

        /// <summary>
        /// Writes the tables into one sheet and saves the workbook as the target, replacing a file
        /// that is there.
        /// </summary>
        /// <param name="targetFile">The workbook to write.</param>
        /// <param name="sheetName">The sheet to write into; empty takes the first sheet of the template.</param>
        /// <param name="tables">The tables, each at its own row and column.</param>
        public void GenerateExcelOutput(string targetFile, string sheetName, List<ExcelTable> tables)
        {
            using (ExcelPackage package = string.IsNullOrEmpty(_templateFile)
                ? new ExcelPackage()
                : new ExcelPackage(new FileInfo(_templateFile)))
            {
                ExcelWorksheets sheets = package.Workbook.Worksheets;
                ExcelWorksheet sheet = string.IsNullOrEmpty(sheetName)
                    ? (sheets.Count > 0 ? sheets[1] : sheets.Add("Sheet1"))
                    : (sheets[sheetName] ?? sheets.Add(sheetName));

                int pictureCount = 0;
                foreach (ExcelTable table in tables)
                {
                    for (int r = 0; r < table.Rows.Length; r++)
                    {
                        ExcelRow row = table.Rows[r];
                        int rowNr = table.Row + r;
                        if (row.Height > 0)
                            sheet.Row(rowNr).Height = row.Height;

                        for (int c = 0; c < row.Cells.Length; c++)
                        {
                            ExcelCell cell = row.Cells[c];
                            int colNr = table.Col + c;
                            sheet.Cells[rowNr, colNr].Style.Font.Bold = cell.Bold;
                            if (cell.Image == null)
                            {
                                sheet.Cells[rowNr, colNr].Value = cell.Text;
                                continue;
                            }

                            // The picture fills the row height (points to pixels at 96 dpi),
                            // keeping its proportions; its column is widened to hold it.
                            int height = (int)Math.Round(sheet.Row(rowNr).Height * 96 / 72);
                            int width = height * cell.Image.Width / cell.Image.Height;
                            ExcelPicture picture = sheet.Drawings.AddPicture("Picture" + ++pictureCount, cell.Image);
                            picture.SetPosition(rowNr - 1, 0, colNr - 1, 0);
                            picture.SetSize(width, height);
                            if (sheet.Column(colNr).Width < width / 7.0 + 1)
                                sheet.Column(colNr).Width = width / 7.0 + 1;
                        }
                    }
                }

                File.Delete(targetFile);
                package.SaveAs(new FileInfo(targetFile));
            }
        }
    }
}
