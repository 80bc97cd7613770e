// Stand-in for geometry3Sharp's g3.DMesh3: a triangle mesh of vertices and index triangles.
using System.Collections.Generic;

namespace g3
{
    public class DMesh3
    {
        public const int InvalidID = -1;

        private readonly List<Vector3d> _vertices = new List<Vector3d>();
        private readonly List<int[]> _triangles = new List<int[]>();

        public int VertexCount => _vertices.Count;
        public int TriangleCount => _triangles.Count;

        public int AppendVertex(Vector3d v) { _vertices.Add(v); return _vertices.Count - 1; }
        /// <summary>
        /// Takes any three indices unchecked; geometry3Sharp returns negative ids for invalid
        /// vertices or duplicate triangles.
        /// </summary>
        public int AppendTriangle(int a, int b, int c) { _triangles.Add(new[] { a, b, c }); return _triangles.Count - 1; }

        public Vector3d GetVertex(int vid) => _vertices[vid];

        public void GetTriVertices(int tid, ref Vector3d v0, ref Vector3d v1, ref Vector3d v2)
        {
            var t = _triangles[tid];
            v0 = _vertices[t[0]]; v1 = _vertices[t[1]]; v2 = _vertices[t[2]];
        }
    }
}
