// Stands in for Inventor.CustomTable: a table of text on a sheet. The stand-in measures no text:
// each column is ColumnWidth wide, and the title, the column titles and each visible row are
// RowHeight high.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventor.Stub
{
    public class StubCustomTable : CustomTable
    {
        public const double ColumnWidth = 3, RowHeight = 0.6;

        private readonly StubCustomTables _tables;
        private double _x, _y;

        public StubCustomTable(StubCustomTables tables, string title, string[] columnTitles, Point2d position)
        {
            _tables = tables;
            Title = title;
            ColumnTitles = columnTitles.ToArray();
            Position = position;
            Rows = new StubRows(ColumnTitles.Length);
        }

        public string Title { get; }

        public string[] ColumnTitles { get; }

        public StubRows Rows { get; }

        Rows CustomTable.Rows => Rows;

        /// <summary>
        /// The top left corner; a copy, as Inventor hands out transient points.
        /// </summary>
        public Point2d Position
        {
            get { return new StubPoint2d(_x, _y); }
            set { _x = value.X; _y = value.Y; }
        }

        public Box2d RangeBox
        {
            get
            {
                var height = (2 + Rows.Items.Count(r => r.Visible)) * RowHeight;
                return new StubBox2d { MinPoint = new StubPoint2d(_x, _y - height), MaxPoint = new StubPoint2d(_x + ColumnTitles.Length * ColumnWidth, _y) };
            }
        }

        public void Delete()
        {
            _tables.Items.Remove(this);
        }

        /// <summary>
        /// Sorts all rows by the texts of up to three columns (ordinal), each ascending or
        /// descending; an unknown column title fails.
        /// </summary>
        public void Sort(string PrimaryColumnTitle, bool PrimaryColumnAscending, string SecondaryColumnTitle, bool SecondaryColumnAscending, string TertiaryColumnTitle, bool TertiaryColumnAscending)
        {
            var keys = new[] { (PrimaryColumnTitle, PrimaryColumnAscending), (SecondaryColumnTitle, SecondaryColumnAscending), (TertiaryColumnTitle, TertiaryColumnAscending) }
                .Where(k => !string.IsNullOrEmpty(k.Item1))
                .Select(k => (Column: Column(k.Item1), Ascending: k.Item2)).ToList();
            Comparison<StubRow> compare = (a, b) =>
            {
                foreach (var key in keys)
                {
                    var result = string.CompareOrdinal(a[key.Column].Value, b[key.Column].Value);
                    if (result != 0)
                        return key.Ascending ? result : -result;
                }
                return 0;
            };
            var sorted = Rows.Items.OrderBy(r => r, Comparer<StubRow>.Create(compare)).ToList();
            Rows.Items.Clear();
            Rows.Items.AddRange(sorted);
        }

        private int Column(string title)
        {
            var index = Array.IndexOf(ColumnTitles, title);
            if (index < 0)
                throw new ArgumentException("The parameter is incorrect: no column " + title);
            return index + 1;
        }
    }
}
