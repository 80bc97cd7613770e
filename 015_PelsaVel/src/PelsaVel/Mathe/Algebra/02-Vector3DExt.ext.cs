/*
 * Exposes the shared +Z unit vector as the module value zAxis, so every read yields (0, 0, 1).
 */
namespace PelsaVel.Mathe.Algebra {
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class Vector3DExt {
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Windows.Media.Media3D.Vector3D zAxis {
            // The struct is returned by value, so a caller that changes X, Y or Z changes only its
            // own copy.
            get { return global::App.Geometry.VectorConstants.UnitZ; }
        }
    }
}
