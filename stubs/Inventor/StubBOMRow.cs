// Stands in for Inventor.BOMRow: a row of a model's bill of materials and the component
// definitions it counts.
namespace Inventor.Stub
{
    public class StubBOMRow : BOMRow
    {
        public StubBOMRow(string itemNumber, params ComponentDefinition[] componentDefinitions)
        {
            ItemNumber = itemNumber;
            ComponentDefinitions.Items.AddRange(componentDefinitions);
        }

        public string ItemNumber { get; }

        public StubComponentDefinitionsEnumerator ComponentDefinitions { get; } = new StubComponentDefinitionsEnumerator();

        ComponentDefinitionsEnumerator BOMRow.ComponentDefinitions => ComponentDefinitions;
    }
}
