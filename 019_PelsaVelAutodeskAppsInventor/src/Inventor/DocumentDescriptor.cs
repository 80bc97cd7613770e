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
    }
}
