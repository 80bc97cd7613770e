// Stand-in for geometry3Sharp's g3.MeshQueries and g3.IntrRay3Triangle3: ray against one mesh triangle
// (Moeller-Trumbore; edges count as hits, the ray starts at its origin).
using System;

namespace g3
{
    /// <summary>
    /// Keeps only Intersects and RayParameter; geometry3Sharp's class also gives the hit's
    /// barycentric coordinates.
    /// </summary>
    public class IntrRay3Triangle3
    {
        public bool Intersects;
        public double RayParameter = double.MaxValue;

        internal static bool Find(Ray3d ray, Vector3d v0, Vector3d v1, Vector3d v2, out double t)
        {
            t = double.MaxValue;
            Vector3d e1 = v1 - v0, e2 = v2 - v0;
            Vector3d p = ray.Direction.Cross(e2);
            double det = e1.Dot(p);
            if (Math.Abs(det) < 1e-12 * e1.Length * e2.Length) return false;
            Vector3d s = ray.Origin - v0;
            double u = s.Dot(p) / det;
            if (u < -1e-9 || u > 1 + 1e-9) return false;
            Vector3d q = s.Cross(e1);
            double v = ray.Direction.Dot(q) / det;
            if (v < -1e-9 || u + v > 1 + 1e-9) return false;
            double d = e2.Dot(q) / det;
            if (d < 0) return false;
            t = d;
            return true;
        }
    }

    public static class MeshQueries
    {
        public static IntrRay3Triangle3 TriangleIntersection(DMesh3 mesh, int ti, Ray3d ray)
        {
            Vector3d a = default(Vector3d), b = default(Vector3d), c = default(Vector3d);
            mesh.GetTriVertices(ti, ref a, ref b, ref c);
            var intr = new IntrRay3Triangle3();
            intr.Intersects = IntrRay3Triangle3.Find(ray, a, b, c, out intr.RayParameter);
            return intr;
        }
    }
}
