// Stands in for Inventor.AssemblyComponentDefinition: the occurrences of an assembly.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubAssemblyComponentDefinition : AssemblyComponentDefinition, ComponentDefinition
    {
        public StubAssemblyComponentDefinition(StubAssemblyDocument document, IEnumerable<StubComponentOccurrence> occurrences)
        {
            Document = document;
            Occurrences = new StubObjectCollection(occurrences);
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public object Document { get; }

        public ComponentOccurrences Occurrences { get; }
    }
}
