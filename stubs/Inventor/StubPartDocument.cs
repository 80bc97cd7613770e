// Stands in for a part document (.ipt): a document with its part definition (its features) and
// material, and the appearances it holds. Save
// writes the material, the display name and whether it is a Content Center part; Read reads that
// back.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor.Stub
{
    public class StubPartDocument : StubDocument, PartDocument
    {
        public StubPartDocument(StubApplication application, string fullFileName, bool isContentMember = false, string material = "Generic", params object[] features)
            : base(application, fullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
            ComponentDefinition = new StubPartComponentDefinition(this, isContentMember, material, features);
        }

        public PartComponentDefinition ComponentDefinition { get; }

        public Materials Materials => new StubMaterials(Application.MaterialLibrary);

        public Assets AppearanceAssets { get; } = new StubAssets(Enumerable.Empty<StubAsset>());

        protected override IEnumerable<string> Content()
        {
            return base.Content().Concat(new[] { "material " + ComponentDefinition.Material.Name, "display name " + DisplayName })
                .Concat(ComponentDefinition.IsContentMember ? new[] { "content member" } : new string[0]);
        }

        /// <summary>
        /// The part a Save of this stand-in wrote to the file.
        /// </summary>
        public static StubPartDocument Read(StubApplication application, string fullFileName)
        {
            var lines = File.ReadAllLines(fullFileName);
            string Value(string key) => lines.Where(l => l.StartsWith(key + " ")).Select(l => l.Substring(key.Length + 1)).Single();
            return new StubPartDocument(application, fullFileName, lines.Contains("content member"), Value("material")) { DisplayName = Value("display name") };
        }
    }
}
