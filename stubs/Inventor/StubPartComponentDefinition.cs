// Stands in for Inventor.PartComponentDefinition: the definition of a part, a Content Center part
// or not, with its features, work planes, meshes, sketches and work points.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubPartComponentDefinition : ComponentDefinition, PartComponentDefinition
    {
        public StubPartComponentDefinition(StubPartDocument document, bool isContentMember, string material, object[] features)
        {
            Document = document;
            IsContentMember = isContentMember;
            Material = new StubMaterial(material);
            Features = new StubPartFeatures(features);
        }

        public ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;

        public dynamic Document { get; }

        public bool IsContentMember { get; }

        public Material Material { get; set; }

        public PartFeatures Features { get; }

        public object Application => ((StubDocument)Document).Application;

        public PlanarSketches Sketches { get; } = new StubPlanarSketches();

        public WorkPoints WorkPoints { get; } = new StubWorkPoints();

        public List<StubWorkPlane> WorkPlanes { get; } = new List<StubWorkPlane>();

        public List<StubMeshFeatureSet> MeshFeatureSets { get; } = new List<StubMeshFeatureSet>();
    }
}
