// Stands in for Inventor.AssemblyComponentDefinition: the definition of an assembly with its
// occurrences.
namespace Inventor.Stub
{
    public class StubAssemblyComponentDefinition : ComponentDefinition, AssemblyComponentDefinition
    {
        public StubAssemblyComponentDefinition(StubAssemblyDocument document)
        {
            Document = document;
            Occurrences = new StubComponentOccurrences(document);
        }

        public ObjectTypeEnum Type => ObjectTypeEnum.kAssemblyComponentDefinitionObject;

        public object Document { get; }

        public ComponentOccurrences Occurrences { get; }

        public AssemblyDocument Parent => (AssemblyDocument)Document;

        public object Application => ((StubDocument)Document).Application;
    }
}
