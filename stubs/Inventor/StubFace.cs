// Stands in for Inventor.Face: a face with its appearance.
namespace Inventor.Stub
{
    public class StubFace : Face
    {
        public Asset Appearance { get; set; }
    }
}
