using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Interface the host hands out for a document (ActiveDocument, save events); it is a Document,
    /// so it can be assigned to one. No copy declared it; it has no members of its own.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Document : Document
    {
    }
}
