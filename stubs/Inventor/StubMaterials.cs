// Stands in for Inventor.Materials: the materials a part can take, those of the active material
// library.
using System.Linq;

namespace Inventor.Stub
{
    public class StubMaterials : StubCollection<StubMaterial>, Materials
    {
        public StubMaterials(StubMaterialLibrary library) : base(m => m.Name)
        {
            Items.AddRange(library.Items.Select(a => new StubMaterial(a.DisplayName)));
        }

        public Material this[object Index] => Get(Index);
    }
}
