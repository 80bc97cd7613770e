using System.Collections.Generic;
using System.Linq;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace AutoCAD.Extensions.Civil.DatabaseServices
{
    public static class CivilDocumentExtensions
    {
        /// <summary>
        /// The COGO point of that name, opened for read in the top transaction; null if none.
        /// </summary>
        public static CogoPoint ContainsCogoPtWithName(this CivilDocument civilDoc, string pointName)
            => civilDoc.GetCogoPoints().FirstOrDefault(cogoPoint => cogoPoint.PointName == pointName);

        /// <summary>
        /// The COGO point of that number, opened for read in the top transaction; null if none.
        /// </summary>
        public static CogoPoint ContainsCogoPtWithNr(this CivilDocument civilDoc, uint pointNumber)
            => civilDoc.GetCogoPoints().FirstOrDefault(cogoPoint => cogoPoint.PointNumber == pointNumber);

        /// <summary>
        /// The name of a COGO point at these coordinates, read in a transaction of its own; null if
        /// there is none.
        /// </summary>
        public static string GetNameByCogoPoint(this CivilDocument civilDoc, Point3d location)
            => TransactionHelper.Wrap(_ => civilDoc.GetCogoPoints().FirstOrDefault(cogoPoint => cogoPoint.Location == location)?.PointName);

        private static IEnumerable<CogoPoint> GetCogoPoints(this CivilDocument civilDoc)
            => civilDoc.CogoPoints.Cast<ObjectId>().Select(id => (CogoPoint)id.GetObject(OpenMode.ForRead));
    }
}
