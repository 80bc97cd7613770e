// Stands in for Inventor.ComponentOccurrence: a part or sub-assembly placed in an assembly.
namespace Inventor.Stub
{
    public class StubComponentOccurrence : ComponentOccurrence
    {
        public StubComponentOccurrence(ComponentDefinition definition)
        {
            Definition = definition;
        }

        public ComponentDefinition Definition { get; }
    }
}
