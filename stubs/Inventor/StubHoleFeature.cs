// Stands in for Inventor.HoleFeature: a hole with its diameter parameter (cm), tapped when it has a
// nominal size, and its appearance.
namespace Inventor.Stub
{
    public class StubHoleFeature : HoleFeature, PartFeature
    {
        public StubHoleFeature(double diameter) : this(null, diameter)
        {
        }

        public StubHoleFeature(string name, double diameter, string nominalSize = null)
        {
            Name = name;
            HoleDiameter = new StubParameter(diameter);
            Tapped = nominalSize != null;
            TapInfo = Tapped ? new StubHoleTapInfo(nominalSize) : null;
        }

        public ObjectTypeEnum Type => ObjectTypeEnum.kHoleFeatureObject;

        public string Name { get; }

        public bool Tapped { get; }

        public object TapInfo { get; }

        public Parameter HoleDiameter { get; }

        public Asset Appearance { get; set; }
    }
}
