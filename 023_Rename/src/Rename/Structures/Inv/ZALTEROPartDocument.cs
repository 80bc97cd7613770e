/*
 * Wraps a structure's component occurrence, passing both to ZALTERODocument and adding no members.
 */
using Inventor;

namespace Rename.Structures.Inv
{
    public class ZALTEROPartDocument : ZALTERODocument
    {
        internal ZALTEROPartDocument(ZALTEROInventorStructure cStructure, ComponentOccurrence cOcc) : base(cStructure, cOcc) { }
    }
}
