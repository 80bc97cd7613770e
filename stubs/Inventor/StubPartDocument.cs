// Stands in for Inventor.PartDocument: a part with its features and the appearances it holds.
using System.Linq;

namespace Inventor.Stub
{
    public class StubPartDocument : StubDocument, PartDocument
    {
        public StubPartDocument(StubApplication application, string fullFileName, params object[] features)
            : base(application, fullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
            ComponentDefinition = new StubPartComponentDefinition(this, features);
        }

        public PartComponentDefinition ComponentDefinition { get; }

        public Assets AppearanceAssets { get; } = new StubAssets(Enumerable.Empty<StubAsset>());
    }
}
