// Stands in for Inventor.PlanarSketches: the sketches of a part, named Sketch1, Sketch2, ... as made.
namespace Inventor.Stub
{
    public class StubPlanarSketches : StubCollection<StubPlanarSketch>, PlanarSketches
    {
        private int _made;

        public StubPlanarSketches() : base(s => s.Name)
        {
        }

        /// <summary>
        /// The stand-in sketches on work planes only.
        /// </summary>
        public PlanarSketch Add(object PlanarEntity, bool UseFaceEdges = false)
        {
            var sketch = new StubPlanarSketch(this, (StubWorkPlane)PlanarEntity, "Sketch" + ++_made);
            Items.Add(sketch);
            return sketch;
        }
    }
}
