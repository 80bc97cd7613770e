/*
 * Holds a shared +Z unit vector (0, 0, 1) and a static int counter, both hidden from the
 * debugger's variable views.
 */
namespace App.Geometry {
    internal static class VectorConstants {
        /// <summary>
        /// Vector3D is a struct, so each reader gets its own copy and cannot change this shared
        /// value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Windows.Media.Media3D.Vector3D UnitZ = new global::System.Windows.Media.Media3D.Vector3D(0.0, 0.0, 1.0);

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter;
    }
}
