// Stand-in for geometry3Sharp's g3.Vector3d: a 3-D vector with the operations the stand-in mesh code uses.
using System;

namespace g3
{
    public struct Vector3d
    {
        public double x, y, z;

        public Vector3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

        /// <summary>
        /// Read-only here; geometry3Sharp's indexer can also set components.
        /// </summary>
        public double this[int i] => i == 0 ? x : (i == 1 ? y : z);
        public double Length => Math.Sqrt(x * x + y * y + z * z);
        public double Dot(Vector3d v) => x * v.x + y * v.y + z * v.z;
        public Vector3d Cross(Vector3d v) => new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3d operator *(double f, Vector3d v) => new Vector3d(f * v.x, f * v.y, f * v.z);

        public override string ToString() => $"{x} {y} {z}";
    }
}
