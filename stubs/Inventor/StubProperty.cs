// Stands in for Inventor.Property: one iProperty.
namespace Inventor.Stub
{
    public class StubProperty : Property
    {
        public StubProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; set; }
    }
}
