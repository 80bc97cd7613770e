// Stands in for Inventor.DrawingCurve: a curve a view shows, of a model edge or face.
namespace Inventor.Stub
{
    public class StubDrawingCurve : DrawingCurve
    {
        public StubDrawingCurve(object modelGeometry)
        {
            ModelGeometry = modelGeometry;
        }

        public object ModelGeometry { get; }
    }
}
