// Stand-in for geometry3Sharp's g3.DMeshAABBTree3: a bounding-box tree over a mesh's triangles
// (split at the median along the longest axis) that finds every triangle a ray hits.
using System;
using System.Collections.Generic;
using System.Linq;

namespace g3
{
    public class DMeshAABBTree3
    {
        private class Node
        {
            public Vector3d Min, Max;
            public Node Left, Right;
            public int[] Triangles;
        }

        private readonly DMesh3 _mesh;
        private Node _root;

        public DMeshAABBTree3(DMesh3 m) { _mesh = m; }

        public void Build()
        {
            _root = Build(Enumerable.Range(0, _mesh.TriangleCount).ToArray());
        }

        private Node Build(int[] tris)
        {
            var node = new Node { Min = new Vector3d(double.MaxValue, double.MaxValue, double.MaxValue), Max = new Vector3d(double.MinValue, double.MinValue, double.MinValue) };
            foreach (int t in tris)
                foreach (var v in Corners(t))
                {
                    node.Min = new Vector3d(Math.Min(node.Min.x, v.x), Math.Min(node.Min.y, v.y), Math.Min(node.Min.z, v.z));
                    node.Max = new Vector3d(Math.Max(node.Max.x, v.x), Math.Max(node.Max.y, v.y), Math.Max(node.Max.z, v.z));
                }
            if (tris.Length <= 4) { node.Triangles = tris; return node; }

            var size = node.Max - node.Min;
            int axis = size.x >= size.y && size.x >= size.z ? 0 : (size.y >= size.z ? 1 : 2);
            var sorted = tris.OrderBy(t => Corners(t).Sum(v => v[axis])).ToArray();
            int half = sorted.Length / 2;
            node.Left = Build(sorted.Take(half).ToArray());
            node.Right = Build(sorted.Skip(half).ToArray());
            return node;
        }

        private Vector3d[] Corners(int tid)
        {
            Vector3d a = default(Vector3d), b = default(Vector3d), c = default(Vector3d);
            _mesh.GetTriVertices(tid, ref a, ref b, ref c);
            return new[] { a, b, c };
        }

        public int FindAllHitTriangles(Ray3d ray, List<int> hitTriangles = null, double fMaxDist = double.MaxValue)
        {
            // The tree is built once and never rebuilt, so triangles appended later are not
            // searched. g3 instead throws once the mesh has changed since the build.
            if (_root == null) Build();
            int count = 0;
            var stack = new Stack<Node>();
            stack.Push(_root);
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                if (!HitsBox(ray, node, fMaxDist)) continue;
                if (node.Triangles == null) { stack.Push(node.Left); stack.Push(node.Right); continue; }
                foreach (int tid in node.Triangles)
                {
                    var c = Corners(tid);
                    if (IntrRay3Triangle3.Find(ray, c[0], c[1], c[2], out double t) && t <= fMaxDist)
                    {
                        hitTriangles?.Add(tid);
                        count++;
                    }
                }
            }
            return count;
        }

        // Slab test against the node's box, widened a little so that flat boxes still count.
        private static bool HitsBox(Ray3d ray, Node node, double maxDist)
        {
            double tmin = 0, tmax = maxDist;
            for (int i = 0; i < 3; i++)
            {
                double o = ray.Origin[i], d = ray.Direction[i], lo = node.Min[i] - 1e-9, hi = node.Max[i] + 1e-9;
                if (Math.Abs(d) < 1e-15)
                {
                    if (o < lo || o > hi) return false;
                    continue;
                }
                double t1 = (lo - o) / d, t2 = (hi - o) / d;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax) return false;
            }
            return true;
        }
    }
}
