// Stands in for Inventor.PropertySet: the properties of one set, by name.
namespace Inventor.Stub
{
    public class StubPropertySet : StubCollection<StubProperty>, PropertySet
    {
        /// <summary>
        /// Without a display name, the name is shown.
        /// </summary>
        public StubPropertySet(string name, string displayName = null) : base(p => p.Name)
        {
            Name = name;
            DisplayName = displayName ?? name;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public Property this[object Index] => Get(Index);

        /// <summary>
        /// Like Inventor, a name that is taken already fails.
        /// </summary>
        public Property Add(object PropertyValue, object Name = null, object PropId = null)
        {
            CheckNewName(Name as string);
            var property = new StubProperty(Name as string, PropertyValue);
            Items.Add(property);
            return property;
        }
    }
}
