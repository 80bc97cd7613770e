// Stands in for Inventor.PropertySets: the iProperty sets of a document; a new document has
// Inventor's four standard sets, found by name or by display name.
using System.Linq;

namespace Inventor.Stub
{
    public class StubPropertySets : StubCollection<StubPropertySet>, PropertySets
    {
        public StubPropertySets() : base(s => s.Name)
        {
            Items.Add(new StubPropertySet("Inventor Summary Information", "Summary Information"));
            Items.Add(new StubPropertySet("Inventor Document Summary Information", "Document Summary Information"));
            Items.Add(new StubPropertySet("Design Tracking Properties", "Design Tracking Properties"));
            Items.Add(new StubPropertySet("Inventor User Defined Properties", "User Defined Properties"));
        }

        public PropertySet this[object Index] => Items.FirstOrDefault(s => s.DisplayName == Index as string) ?? Get(Index);
    }
}
