// Stands in for Inventor.Face: a face of a body and the feature that made it.
namespace Inventor.Stub
{
    public class StubFace : Face
    {
        public StubFace(object createdByFeature = null)
        {
            CreatedByFeature = createdByFeature;
        }

        public object CreatedByFeature { get; }
    }
}
