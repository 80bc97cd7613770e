// Stand-in for Microsoft.Office.Interop.Excel.Workbook and XlFixedFormatType (Microsoft Excel):
// ExportAsFixedFormat writes a PDF with one page per sheet, listing the cells' texts row by row.
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using OfficeOpenXml;

    /// <summary>
    /// Workbook wraps an EPPlus ExcelPackage, and ExportAsFixedFormat builds the PDF objects in
    /// memory before writing their cross-reference table and file.
    /// </summary>
    public enum XlFixedFormatType
    {
        xlTypePDF = 0,
        xlTypeXPS = 1,
    }

    /// <summary>
    /// An open workbook.
    /// </summary>
    public class Workbook
    {
        private readonly ExcelPackage _package;

        internal Workbook(ExcelPackage package)
        {
            _package = package;
        }

        /// <summary>
        /// Writes the workbook as a PDF file.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename)
        {
            // Type is ignored, so even xlTypeXPS gives a PDF here, whereas Excel writes an XPS
            // file for it.
            Encoding latin1 = Encoding.GetEncoding(28591);
            List<string> objects = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            List<int> pages = new List<int>();
            foreach (ExcelWorksheet sheet in _package.Workbook.Worksheets)
            {
                StringBuilder text = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
                if (sheet.Dimension != null)
                {
                    for (int row = sheet.Dimension.Start.Row; row <= sheet.Dimension.End.Row; row++)
                    {
                        IEnumerable<string> cells = Enumerable.Range(sheet.Dimension.Start.Column, sheet.Dimension.Columns)
                            .Select(col => sheet.Cells[row, col].Text);
                        string line = string.Join("  ", cells).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                        text.Append("(").Append(line).Append(") Tj T*\n");
                    }
                }
                text.Append("ET");
                objects.Add("<< /Length " + latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count) + " 0 R >>");
                pages.Add(objects.Count);
            }
            objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select(p => p + " 0 R")) + "] /Count " + pages.Count + " >>";

            using (MemoryStream pdf = new MemoryStream())
            {
                List<long> offsets = new List<long>();
                void Write(string s) { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); }
                Write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = pdf.Position;
                Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    Write(offset.ToString("D10") + " 00000 n \n");
                Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes((string)Filename, pdf.ToArray());
            }
        }
    }
}
