// Stands in for Inventor.PropertySet: the properties of one set, by name.
namespace Inventor.Stub
{
    public class StubPropertySet : StubCollection<StubProperty>, PropertySet
    {
        public StubPropertySet(string name, string displayName) : base(p => p.Name)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public Property this[object Index] => Get(Index);

        /// <summary>
        /// Like Inventor, a name that is taken already fails.
        /// </summary>
        public Property Add(object PropValue, string Name, object PropId)
        {
            CheckNewName(Name);
            var property = new StubProperty(Name, PropValue);
            Items.Add(property);
            return property;
        }
    }
}
