// Stands in for Inventor.PropertySets: the iProperty sets of a document. A new document has
// "Design Tracking Properties" with its "Part Number", which is the file name without extension.
using System.IO;

namespace Inventor.Stub
{
    public class StubPropertySets : StubCollection<StubPropertySet>, PropertySets
    {
        public StubPropertySets(StubDocument document) : base(s => s.Name)
        {
            var designTracking = new StubPropertySet("Design Tracking Properties");
            designTracking.Items.Add(new StubProperty("Part Number", Path.GetFileNameWithoutExtension(document.FullFileName)));
            Items.Add(designTracking);
        }

        public PropertySet this[object Index] => Get(Index);

        public PropertySet Add(string Name, object InternalName = null)
        {
            CheckNewName(Name);
            var set = new StubPropertySet(Name);
            Items.Add(set);
            return set;
        }
    }
}
