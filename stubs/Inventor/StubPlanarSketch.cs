// Stands in for Inventor.PlanarSketch: a sketch on a work plane, whose sketch coordinates are the
// plane's; it keeps its lines and its (projected) points.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubPlanarSketch : PlanarSketch
    {
        private readonly StubPlanarSketches _sketches;

        public StubPlanarSketch(StubPlanarSketches sketches, StubWorkPlane plane, string name)
        {
            _sketches = sketches;
            Plane = plane;
            Name = name;
        }

        public StubWorkPlane Plane { get; }

        public string Name { get; set; }

        public bool Visible { get; set; } = true;

        public SketchLines SketchLines { get; } = new StubSketchLines();

        public List<Point2d> SketchPoints { get; } = new List<Point2d>();

        public void Delete() => _sketches.Items.Remove(this);

        public Point SketchToModelSpace(Point2d SketchPoint) => Plane.ToModel(SketchPoint);

        public Point2d ModelToSketchSpace(Point ModelPoint) => Plane.ToPlane(ModelPoint);

        /// <summary>
        /// A work point becomes a sketch point where it projects onto the sketch; the stand-in
        /// projects nothing else.
        /// </summary>
        public object AddByProjectingEntity(object Entity)
        {
            var point = ModelToSketchSpace(((StubWorkPoint)Entity).Point);
            SketchPoints.Add(point);
            return point;
        }
    }
}
