// Stands in for Inventor.WorkPoints and Inventor.WorkPoint: fixed work points of a part.
namespace Inventor.Stub
{
    public class StubWorkPoints : StubCollection<StubWorkPoint>, WorkPoints
    {
        private int _made;

        public StubWorkPoints() : base(p => p.Name)
        {
        }

        /// <summary>
        /// Construction is ignored, unlike in Inventor.
        /// </summary>
        public WorkPoint AddFixed(Point Point, bool Construction = false)
        {
            var workPoint = new StubWorkPoint(this, Point, "Work Point" + ++_made);
            Items.Add(workPoint);
            return workPoint;
        }
    }

    public class StubWorkPoint : WorkPoint
    {
        private readonly StubWorkPoints _workPoints;

        public StubWorkPoint(StubWorkPoints workPoints, Point point, string name)
        {
            _workPoints = workPoints;
            Point = point;
            Name = name;
        }

        public Point Point { get; }

        public string Name { get; }

        /// <summary>
        /// RetainDependents is ignored; Inventor deletes dependents unless it is true.
        /// </summary>
        public void Delete(bool RetainDependents = false) => _workPoints.Items.Remove(this);
    }
}
