// Stand-in for geometry3Sharp's g3.Ray3d: origin and unit direction; points are origin + t * direction.
namespace g3
{
    public struct Ray3d
    {
        public Vector3d Origin;
        public Vector3d Direction;

        public Ray3d(Vector3d origin, Vector3d direction, bool isNormalized = false)
        {
            Origin = origin;
            Direction = isNormalized ? direction : (1.0 / direction.Length) * direction;
        }

        public Vector3d PointAt(double d) => Origin + d * Direction;
    }
}
