using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The custom tables placed on a sheet (Sheet.CustomTables).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CustomTables : IEnumerable
    {
        /// <summary>
        /// Places a new table with its column titles and the contents of its rows, row by row.
        /// </summary>
        CustomTable Add(string Title, Point2d PlacementPoint, int NumberOfColumns, int NumberOfRows, ref string[] ColumnTitles, string[] Contents);
    }
}
