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
            var definition = document is StubAssemblyDocument assembly ? (ComponentDefinition)assembly.ComponentDefinition : ((StubPartDocument)document).ComponentDefinition;
            var occurrence = new StubComponentOccurrence(definition, System.IO.Path.GetFileNameWithoutExtension(document.FullFileName) + ":" + (Items.Count + 1));
            Items.Add(occurrence);
            if (!_assembly.ReferencedDocumentList.Contains(document))
            {
                _assembly.ReferencedDocumentList.Add(document);
            }
            return occurrence;
        }
    }
}
