/*
 * Checks whether two rotations match by comparing the bc values of their bi, bj and bk members in
 * turn, with two NaN values counting as a match.
 */
namespace App.Geometry {
    internal static class RotationComparer {
        internal static bool AreEqual(
            global::PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Rotation r1,
            global::PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Rotation r2) {
            // The && chain stops at the first pair that differs, so later pairs are read only
            // after the earlier ones match.
            return ((global::PelsaVel.Mathe.GrundElemente.Double.NanEquals(r1.bi.bc / 1.0, r2.bi.bc / 1.0)) &&
                    (global::PelsaVel.Mathe.GrundElemente.Double.NanEquals(r1.bj.bc / 1.0, r2.bj.bc / 1.0))) &&
                   (global::PelsaVel.Mathe.GrundElemente.Double.NanEquals(r1.bk.bc / 1.0, r2.bk.bc / 1.0));
        }
    }
}
