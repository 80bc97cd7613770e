// Stands in for Inventor.PropertySets: the iProperty sets of a document, found by name or by
// display name. A new document has Inventor's four standard sets; its "Design Tracking
// Properties" hold the "Part Number", which is the file name without extension.
using System.IO;
using System.Linq;

namespace Inventor.Stub
{
    public class StubPropertySets : StubCollection<StubPropertySet>, PropertySets
    {
        public StubPropertySets(StubDocument document) : base(s => s.Name)
        {
            var designTracking = new StubPropertySet("Design Tracking Properties");
            designTracking.Items.Add(new StubProperty("Part Number", Path.GetFileNameWithoutExtension(document.FullFileName)));
            Items.Add(new StubPropertySet("Inventor Summary Information", "Summary Information"));
            Items.Add(new StubPropertySet("Inventor Document Summary Information", "Document Summary Information"));
            Items.Add(designTracking);
            Items.Add(new StubPropertySet("Inventor User Defined Properties", "User Defined Properties"));
        }

        public PropertySet this[object Index] => Items.FirstOrDefault(s => s.DisplayName == Index as string) ?? Get(Index);

        public PropertySet Add(string Name, object InternalName = null)
        {
            CheckNewName(Name);
            var set = new StubPropertySet(Name);
            Items.Add(set);
            return set;
        }
    }
}
