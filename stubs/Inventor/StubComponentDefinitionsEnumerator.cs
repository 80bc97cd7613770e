// Stands in for Inventor.ComponentDefinitionsEnumerator: a 1-based list of component definitions.
namespace Inventor.Stub
{
    public class StubComponentDefinitionsEnumerator : StubCollection<ComponentDefinition>, ComponentDefinitionsEnumerator
    {
        public StubComponentDefinitionsEnumerator() : base(d => null)
        {
        }

        public ComponentDefinition this[int Index] => Get(Index);
    }
}
