// Stands in for Inventor.CustomTables: the custom tables placed on a sheet.
namespace Inventor.Stub
{
    public class StubCustomTables : StubCollection<StubCustomTable>, CustomTables
    {
        public StubCustomTables() : base(t => t.Title)
        {
        }

        /// <summary>
        /// Places a table whose top left corner is at the point; the contents fill its rows, row
        /// by row.
        /// </summary>
        public CustomTable Add(string Title, Point2d PlacementPoint, int NumberOfColumns, int NumberOfRows, ref string[] ColumnTitles, string[] Contents)
        {
            var table = new StubCustomTable(this, Title, ColumnTitles, PlacementPoint);
            for (var row = 0; row < NumberOfRows; row++)
            {
                var cells = new string[NumberOfColumns];
                System.Array.Copy(Contents, row * NumberOfColumns, cells, 0, NumberOfColumns);
                table.Rows.Add(0, false, cells);
            }
            Items.Add(table);
            return table;
        }
    }
}
