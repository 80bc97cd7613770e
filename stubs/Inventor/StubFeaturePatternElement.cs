// Stands in for Inventor.FeaturePatternElement: one copy of a pattern or mirror, with its face.
namespace Inventor.Stub
{
    public class StubFeaturePatternElement : FeaturePatternElement
    {
        public Faces Faces { get; } = new StubObjectCollection(new[] { new StubFace() });
    }
}
