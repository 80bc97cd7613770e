namespace PelsaVel.ExcelOutput.Table
{
    using System.Collections.Generic;

    /// <summary>
    /// One row of cells, side by side from the table's first column.
    /// </summary>
    public class ExcelRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelRow"/> class.
        /// </summary>
        /// <param name="cells">The cells from left to right.</param>
        /// <param name="height">The row height in points; 0 keeps Excel's height.</param>
        public ExcelRow(List<ExcelCell> cells, int height)
        {
            Cells = cells.ToArray();
            Height = height;
        }

        public ExcelCell[] Cells { get; }

        public int Height { get; }
    }
}
