// Stands in for GraphSharp's GraphSharp.Controls.GraphLayout<TVertex, TEdge, TGraph> (not served):
// the control that lays out and draws a graph, with the members 025 sets. A compile stand-in: WPF
// never runs here, so it draws nothing.
using System.Windows;
using System.Windows.Controls;

namespace GraphSharp.Controls
{
    public class GraphLayout<TVertex, TEdge, TGraph> : Control
        where TGraph : class
    {
        public static readonly DependencyProperty GraphProperty =
            DependencyProperty.Register("Graph", typeof(TGraph), typeof(GraphLayout<TVertex, TEdge, TGraph>));

        public static readonly DependencyProperty LayoutAlgorithmTypeProperty =
            DependencyProperty.Register("LayoutAlgorithmType", typeof(string), typeof(GraphLayout<TVertex, TEdge, TGraph>));

        public TGraph Graph
        {
            get { return (TGraph)GetValue(GraphProperty); }
            set { SetValue(GraphProperty, value); }
        }

        public string LayoutAlgorithmType
        {
            get { return (string)GetValue(LayoutAlgorithmTypeProperty); }
            set { SetValue(LayoutAlgorithmTypeProperty, value); }
        }

        public string OverlapRemovalAlgorithmType { get; set; }

        public string HighlightAlgorithmType { get; set; }
    }
}
