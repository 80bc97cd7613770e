// Stands in for Inventor.GeometryIntent: the geometry of a view an annotation is attached to.
namespace Inventor.Stub
{
    public class StubGeometryIntent : GeometryIntent
    {
        public StubGeometryIntent(object geometry)
        {
            Geometry = geometry;
        }

        public object Geometry { get; }
    }
}
