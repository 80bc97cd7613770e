/*
 * Wraps a COGO point for transformation. It snapshots the point's location when constructed, so it
 * can later restore the original elevation and report old against current coordinates. It always
 * allows 2D transformation and reports an empty error message.
 */
using System.Globalization;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Helmert.Data.TransformableObjects;

namespace Helmert.Civil
{
    public class TransformableCogoPoint : TransformableObject<CogoPoint>
    {
        /// <summary>
        /// Captured once in the constructor, before any transformation, and read by RestoreZ and
        /// ToReport.
        /// </summary>
        private Point3d oldLocation;
        public override bool Can2dTransform => true;

        public override string TransformationErrorMessage => string.Empty;

        public TransformableCogoPoint(CogoPoint cogoPoint) : base(cogoPoint)
        {
            oldLocation = cogoPoint.Location;
        }

        /// <summary>
        /// Only the elevation is reset, and X and Y keep their transformed values whatever
        /// uniformScale says. For example, a point moved from Z 105.2 to Z 110 gets elevation 105.2
        /// back.
        /// </summary>
        public override void RestoreZ(bool uniformScale)
        {
            using (var cogoPoint = ObjectId.GetObject<CogoPoint>(OpenMode.ForWrite))
                cogoPoint.Elevation = oldLocation.Z;
        }

        /// <summary>
        /// The old location comes from the constructor snapshot and the new one from the point as
        /// it is now.
        /// </summary>
        public override string ToReport(CultureInfo format)
        {
            using (var cogoPoint = ObjectId.GetObject<CogoPoint>())
                return ToReport($"{Properties.Resources.Cogo_Point}({cogoPoint.PointName})", oldLocation.ToString(format), cogoPoint.Location.ToString(format));
        }

        public override string ToString(CultureInfo format)
        {
            using (var cogoPoint = ObjectId.GetObject<CogoPoint>())
                return $"{Properties.Resources.Cogo_Point}: {cogoPoint.PointName}";
        }
    }
}
