// Stands in for Inventor.HoleThreadNote: a note attached to a hole's edge in a view, showing the
// hole's size (cm) as its text.
namespace Inventor.Stub
{
    public class StubHoleThreadNote : HoleThreadNote
    {
        public StubHoleThreadNote(GeometryIntent intent, string text, double modelValue, int precision, int tolerancePrecision, DimensionStyle style)
        {
            Intent = intent;
            Text = new StubDimensionText(text);
            OverrideModelValue = modelValue;
            Precision = precision;
            TolerancePrecision = tolerancePrecision;
            Style = style;
        }

        public StubTolerance Tolerance { get; } = new StubTolerance();

        Tolerance HoleThreadNote.Tolerance => Tolerance;

        public GeometryIntent Intent { get; }

        /// <summary>
        /// The edge the note is attached to, as its intent.
        /// </summary>
        public object Edge => Intent;

        public DimensionText Text { get; }

        public double OverrideModelValue { get; set; }

        public int Precision { get; }

        public int TolerancePrecision { get; }

        public DimensionStyle Style { get; }
    }
}
