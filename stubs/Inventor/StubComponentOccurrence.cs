// Stands in for Inventor.ComponentOccurrence: one placement of a part or sub-assembly.
using System.Linq;

namespace Inventor.Stub
{
    public class StubComponentOccurrence : ComponentOccurrence
    {
        public StubComponentOccurrence(ComponentDefinition definition, string name, StubAssemblyComponentDefinition parent)
        {
            Definition = definition;
            Name = name;
            Parent = parent;
        }

        public ComponentDefinition Definition { get; private set; }

        public string Name { get; }

        public AssemblyComponentDefinition Parent { get; }

        /// <summary>
        /// Places the document of the file (opened, if need be) instead of this occurrence's, or of
        /// every occurrence of it with ReplaceAll; the assembly then refers to the new document, and
        /// to the old one only while an occurrence still places it.
        /// </summary>
        public void Replace(string FileName, bool ReplaceAll)
        {
            var assembly = (StubAssemblyDocument)Parent.Parent;
            var old = (Document)Definition.Document;
            var document = (StubDocument)assembly.Application.Documents.Open(FileName, false);
            var occurrences = ((StubComponentOccurrences)Parent.Occurrences).Items;
            foreach (var occurrence in ReplaceAll ? occurrences.Where(o => (object)o.Definition.Document == old).ToList() : new[] { this }.ToList())
            {
                occurrence.Definition = StubComponentOccurrences.DefinitionOf(document);
            }
            if (!assembly.ReferencedDocumentList.Contains(document))
            {
                assembly.ReferencedDocumentList.Add(document);
            }
            if (!occurrences.Any(o => (object)o.Definition.Document == old))
            {
                assembly.ReferencedDocumentList.Remove(old);
            }
        }
    }
}
