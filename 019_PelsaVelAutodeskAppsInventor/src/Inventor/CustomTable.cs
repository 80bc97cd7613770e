using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A table of text placed on a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CustomTable
    {
        string Title { get; }

        Rows Rows { get; }

        /// <summary>
        /// The top left corner of the table on the sheet.
        /// </summary>
        Point2d Position { get; set; }

        Box2d RangeBox { get; }

        void Delete();

        /// <summary>
        /// Sorts the rows by up to three columns, named by their titles (an empty title: none).
        /// </summary>
        void Sort(string PrimaryColumnTitle, bool PrimaryColumnAscending, string SecondaryColumnTitle, bool SecondaryColumnAscending, string TertiaryColumnTitle, bool TertiaryColumnAscending);
    }
}
