// Stands in for Inventor.PropertySet: the properties of one set, by name.
namespace Inventor.Stub
{
    public class StubPropertySet : StubCollection<StubProperty>, PropertySet
    {
        public StubPropertySet(string name) : base(p => p.Name)
        {
            Name = name;
        }

        public string Name { get; }

        public Property this[object Index] => Get(Index);
    }
}
