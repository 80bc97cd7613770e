// Stands in for Inventor.PartDocument and Inventor.PartComponentDefinition: a part with its work
// planes, meshes, sketches and work points.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubPartDocument : StubDocument, PartDocument
    {
        public StubPartDocument(StubApplication application, string fullFileName)
            : base(application, fullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
            ComponentDefinition = new StubPartComponentDefinition(this);
        }

        public PartComponentDefinition ComponentDefinition { get; }
    }

    public class StubPartComponentDefinition : PartComponentDefinition, ComponentDefinition
    {
        public StubPartComponentDefinition(StubPartDocument document)
        {
            Document = document;
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public dynamic Document { get; }

        public PlanarSketches Sketches { get; } = new StubPlanarSketches();

        public WorkPoints WorkPoints { get; } = new StubWorkPoints();

        public List<StubWorkPlane> WorkPlanes { get; } = new List<StubWorkPlane>();

        public List<StubMeshFeatureSet> MeshFeatureSets { get; } = new List<StubMeshFeatureSet>();
    }
}
