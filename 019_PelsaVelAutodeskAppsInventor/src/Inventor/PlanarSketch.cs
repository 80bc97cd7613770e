using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A 2D sketch on a plane.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PlanarSketch
    {
        string Name { get; set; }

        bool Visible { get; set; }

        SketchLines SketchLines { get; }

        void Delete();

        Point SketchToModelSpace(Point2d SketchPoint);

        Point2d ModelToSketchSpace(Point ModelPoint);

        /// <summary>
        /// Projects a model entity (e.g. a work point) into the sketch.
        /// </summary>
        object AddByProjectingEntity(object Entity);
    }
}
