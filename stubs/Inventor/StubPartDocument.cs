// Stands in for a part document (.ipt): a document with its part definition (its features) and the
// appearances it holds.
using System.Linq;

namespace Inventor.Stub
{
    public class StubPartDocument : StubDocument, PartDocument
    {
        public StubPartDocument(StubApplication application, string fullFileName, bool isContentMember = false, params object[] features)
            : base(application, fullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
            ComponentDefinition = new StubPartComponentDefinition(this, isContentMember, features);
        }

        public StubPartComponentDefinition ComponentDefinition { get; }

        PartComponentDefinition PartDocument.ComponentDefinition => ComponentDefinition;

        public Assets AppearanceAssets { get; } = new StubAssets(Enumerable.Empty<StubAsset>());
    }
}
