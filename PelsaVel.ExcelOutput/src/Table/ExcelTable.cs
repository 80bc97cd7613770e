namespace PelsaVel.ExcelOutput.Table
{
    using System.Collections.Generic;

    /// <summary>
    /// Rows one below the other, starting at a given cell.
    /// </summary>
    public class ExcelTable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelTable"/> class.
        /// </summary>
        /// <param name="row">The 1-based row of the first row.</param>
        /// <param name="col">The 1-based column of the first cell of each row.</param>
        /// <param name="rows">The rows from top to bottom.</param>
        public ExcelTable(int row, int col, List<ExcelRow> rows)
        {
            Row = row;
            Col = col;
            Rows = rows.ToArray();
        }

        public int Row { get; }

        public int Col { get; }

        public ExcelRow[] Rows { get; }
    }
}
