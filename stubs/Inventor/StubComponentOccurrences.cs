// Stands in for Inventor.ComponentOccurrences: the parts and sub-assemblies placed in an assembly.
namespace Inventor.Stub
{
    public class StubComponentOccurrences : StubCollection<StubComponentOccurrence>, ComponentOccurrences
    {
        private readonly StubAssemblyDocument _assembly;

        public StubComponentOccurrences(StubAssemblyDocument assembly) : base(o => o.Name)
        {
            _assembly = assembly;
        }

        /// <summary>
        /// Places a part or a sub-assembly once more; the assembly then refers to its document.
        /// </summary>
        public StubComponentOccurrence Add(StubDocument document)
        {
            var occurrence = new StubComponentOccurrence(DefinitionOf(document), System.IO.Path.GetFileNameWithoutExtension(document.FullFileName) + ":" + (Items.Count + 1),
                (StubAssemblyComponentDefinition)_assembly.ComponentDefinition);
            Items.Add(occurrence);
            if (!_assembly.ReferencedDocumentList.Contains(document))
            {
                _assembly.ReferencedDocumentList.Add(document);
            }
            return occurrence;
        }

        internal static ComponentDefinition DefinitionOf(StubDocument document)
        {
            return document is StubAssemblyDocument assembly ? (ComponentDefinition)assembly.ComponentDefinition : (ComponentDefinition)((StubPartDocument)document).ComponentDefinition;
        }
    }
}
