// Stands in for Inventor.Parameter: a model value (cm) with its tolerance.
namespace Inventor.Stub
{
    public class StubParameter : Parameter
    {
        public StubParameter(double modelValue)
        {
            ModelValue = modelValue;
        }

        public double ModelValue { get; }

        public Tolerance Tolerance { get; } = new StubTolerance();
    }
}
