namespace PelsaVel.ExcelOutput.Table
{
    using System.Drawing;

    /// <summary>
    /// One cell of an Excel sheet: a text or a picture.
    /// </summary>
    public class ExcelCell
    {
        /// <summary>
        /// A text cell.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="bold">Whether the text is bold.</param>
        public ExcelCell(string text, bool bold)
        {
            Text = text;
            Bold = bold;
        }

        /// <summary>
        /// A picture cell; a null image leaves the cell empty.
        /// </summary>
        /// <param name="image">The picture.</param>
        /// <param name="bold">Whether the cell is bold.</param>
        public ExcelCell(Bitmap image, bool bold)
        {
            Image = image;
            Bold = bold;
        }

        public string Text { get; }

        public Bitmap Image { get; }

        public bool Bold { get; }
    }
}
