// Stands in for Inventor.Edge: a model edge and the faces it bounds.
namespace Inventor.Stub
{
    public class StubEdge : Edge
    {
        public StubEdge(params Face[] faces)
        {
            Faces.Items.AddRange(faces);
        }

        public StubFaces Faces { get; } = new StubFaces();

        Faces Edge.Faces => Faces;
    }
}
