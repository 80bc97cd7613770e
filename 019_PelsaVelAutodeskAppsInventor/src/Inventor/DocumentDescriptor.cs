using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Describes a referenced document (PartsList.ReferencedDocumentDescriptor).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DocumentDescriptor
    {
        /// <summary>
        /// The document described; a Document when it is loaded.
        /// </summary>
        object ReferencedDocument { get; }
    }
}
