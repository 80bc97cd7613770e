// Stand-in for Microsoft.Office.Interop.Excel.Workbooks (Microsoft Excel): opens workbook files.
namespace Microsoft.Office.Interop.Excel
{
    using System.IO;
    using System.Runtime.InteropServices;
    using OfficeOpenXml;

    /// <summary>
    /// The open workbooks of Excel.
    /// </summary>
    public class Workbooks
    {
        /// <summary>
        /// Opens a workbook file; like Excel, refuses a file that is not there.
        /// </summary>
        public Workbook Open(string Filename)
        {
            if (!File.Exists(Filename))
                throw new COMException("'" + Filename + "' could not be found.");
            return new Workbook(new ExcelPackage(new FileInfo(Filename)));
        }
    }
}
