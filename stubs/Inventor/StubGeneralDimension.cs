// Stands in for Inventor.GeneralDimension (a linear one): a dimension on a sheet showing a model
// length (cm) with its precision, tolerance and style.
namespace Inventor.Stub
{
    public class StubGeneralDimension : DrawingDimension, GeneralDimension, LinearGeneralDimension
    {
        public StubGeneralDimension(double modelValue, int precision, int tolerancePrecision, DimensionStyle style)
        {
            OverrideModelValue = modelValue;
            Precision = precision;
            TolerancePrecision = tolerancePrecision;
            Style = style;
        }

        public StubTolerance Tolerance { get; } = new StubTolerance();

        Tolerance DrawingDimension.Tolerance => Tolerance;

        public double OverrideModelValue { get; set; }

        public int Precision { get; }

        public int TolerancePrecision { get; }

        public DimensionStyle Style { get; }
    }
}
