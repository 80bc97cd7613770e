// Stands in for Inventor.Faces: a collection of faces.
namespace Inventor.Stub
{
    public class StubFaces : StubCollection<Face>, Faces
    {
        public StubFaces() : base(f => null)
        {
        }
    }
}
