/*
 * Declares a concrete, non-generic form of the GraphSharp layout control for these model graphs.
 */
using GraphSharp.Controls;

namespace Show.References.Inv
{

	public class PocGraphLayout : GraphLayout<ZALTEROModel, ZALTEROModelEdge, ZALTEROModelGraph>
	{
	}
}
