// Stands in for Inventor.HoleFeature: a hole with its diameter parameter (cm).
namespace Inventor.Stub
{
    public class StubHoleFeature : HoleFeature
    {
        public StubHoleFeature(double diameter)
        {
            HoleDiameter = new StubParameter(diameter);
        }

        public Parameter HoleDiameter { get; }
    }
}
