// Stands in for Inventor.ComponentOccurrence: one placement of a part or sub-assembly.
namespace Inventor.Stub
{
    public class StubComponentOccurrence : ComponentOccurrence
    {
        public StubComponentOccurrence(ComponentDefinition definition, string name)
        {
            Definition = definition;
            Name = name;
        }

        public ComponentDefinition Definition { get; }

        public string Name { get; }
    }
}
