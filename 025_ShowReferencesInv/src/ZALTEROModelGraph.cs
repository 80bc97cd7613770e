/*
 * Bidirectional QuikGraph graph of document nodes joined by parent-to-child edges.
 */
using QuikGraph;

namespace Show.References.Inv
{
    public class ZALTEROModelGraph : BidirectionalGraph<ZALTEROModel, ZALTEROModelEdge> { }
}
