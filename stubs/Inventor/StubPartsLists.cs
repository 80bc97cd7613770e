// Stands in for Inventor.PartsLists: the parts lists placed on a sheet.
namespace Inventor.Stub
{
    public class StubPartsLists : StubCollection<StubPartsList>, PartsLists
    {
        public StubPartsLists() : base(p => p.Title)
        {
        }

        public StubPartsList Add(StubPartsList partsList)
        {
            Items.Add(partsList);
            return partsList;
        }
    }
}
