/*
 * Converts a WPF Point3D into a dense MathNet vector of length 3 holding X, Y and Z in that order.
 * The coordinates are first gathered in an immutable F# list, then turned into an array for the
 * dense builder.
 */
namespace PelsaVel.Mathe.Algebra {
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class Point3DExt {
        [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] { 1, 0 })]
        public static global::MathNet.Numerics.LinearAlgebra.Vector<double> ToVector(global::System.Windows.Media.Media3D.Point3D point) {
            // Cons puts its value in front of the list, so nesting from Z outward gives [X; Y; Z].
            // For example, the point (1, 2, 3) becomes [1; 2; 3].
            global::Microsoft.FSharp.Collections.FSharpList<double> coordinates = global::Microsoft.FSharp.Collections.FSharpList<double>.Cons(
                point.X, global::Microsoft.FSharp.Collections.FSharpList<double>.Cons(point.Y, global::Microsoft.FSharp.Collections.FSharpList<double>.Cons(point.Z, global::Microsoft.FSharp.Collections.FSharpList<double>.Empty)));
            // OfList keeps the list order, so index 0 is X, index 1 is Y and index 2 is Z.
            return global::MathNet.Numerics.LinearAlgebra.Vector<double>.Build.Dense(global::Microsoft.FSharp.Collections.ArrayModule.OfList<double>(coordinates));
        }
    }
}
