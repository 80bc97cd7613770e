/*
 * Provides a double equality test that, unlike ==, treats two NaN values as equal.
 */
namespace PelsaVel.Mathe.GrundElemente {
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class Double {
        public static bool NanEquals(double left, double right) {
            // Only the case where both values are NaN returns early. A single NaN falls through to
            // ==, which is false for any NaN.
            if (double.IsNaN(left))
                if (double.IsNaN(right))
                    return true;

            // Plain == also counts 0.0 and -0.0 as equal.
            return left == right;
        }
    }
}
