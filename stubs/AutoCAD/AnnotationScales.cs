// Stand-in for the current annotation scale of a drawing (Database.Cannoscale, AnnotationScale,
// AutoCAD .NET API, acdbmgd): paper units per drawing units, 1:1 in a new drawing.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AnnotationScale
    {
        public string Name { get; set; }

        public double PaperUnits { get; set; }

        public double DrawingUnits { get; set; }

        /// <summary>Paper units per drawing unit: 1:500 is 0.002.</summary>
        public double Scale => PaperUnits / DrawingUnits;
    }

    public partial class Database
    {
        public AnnotationScale Cannoscale { get; set; } = new AnnotationScale { Name = "1:1", PaperUnits = 1, DrawingUnits = 1 };
    }
}
