// Stands in for Inventor.MeshFeatureSet and Inventor.MeshFeature: meshes in a part, each a list
// of triangles (x0, y0, z0, x1, y1, z1, x2, y2, z2 in cm).
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubMeshFeatureSet : MeshFeatureSet
    {
        public StubMeshFeatureSet(StubPartComponentDefinition parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public string Name { get; }

        public ComponentDefinition Parent { get; }

        public List<StubMeshFeature> MeshFeatures { get; } = new List<StubMeshFeature>();

        public StubMeshFeature Add(IEnumerable<double[]> triangles)
        {
            var mesh = new StubMeshFeature(this, triangles);
            MeshFeatures.Add(mesh);
            return mesh;
        }
    }

    public class StubMeshFeature : MeshFeature
    {
        public StubMeshFeature(StubMeshFeatureSet parent, IEnumerable<double[]> triangles)
        {
            Parent = parent;
            Triangles = new List<double[]>(triangles);
        }

        public MeshFeatureSet Parent { get; }

        public List<double[]> Triangles { get; }
    }
}
