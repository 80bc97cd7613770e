/*
 * Directed parent-to-child edge; its label text SCounter is the child's occurrence count, and
 * values written to it are discarded.
 */
using QuikGraph;

namespace Show.References.Inv
{
    public class ZALTEROModelEdge : Edge<ZALTEROModel>
    {
        public string SCounter
        {
            get
            {
                return Target.SameDocumentsCounter;

            }
            private set
            {

            }
        }
        public ZALTEROModelEdge(ZALTEROModel cParent, ZALTEROModel cChild)
            : base(cParent, cChild)
        {
        }
    }
}
