// Stands in for Inventor.Face: a face of a body, the feature that made it and its appearance.
namespace Inventor.Stub
{
    public class StubFace : Face
    {
        public StubFace(object createdByFeature = null)
        {
            CreatedByFeature = createdByFeature;
        }

        public object CreatedByFeature { get; }

        public Asset Appearance { get; set; }
    }
}
