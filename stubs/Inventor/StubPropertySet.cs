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

        public Property Add(object PropertyValue, object Name = null)
        {
            CheckNewName(Name as string);
            var property = new StubProperty(Name as string, PropertyValue);
            Items.Add(property);
            return property;
        }
    }
}
