using System.Collections.Generic;
using System.Linq;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace AutoCAD.Extensions.Civil.DatabaseServices
{
    public static class PointGroupExtensions
    {
        /// <summary>
        /// The ids of the COGO points the group holds, looked up by their numbers.
        /// </summary>
        public static IEnumerable<ObjectId<CogoPoint>> GetAllCogoPoints(this PointGroup pointGroup)
        {
            var cogoPoints = CivilDocument.GetCivilDocument(pointGroup.Database).CogoPoints;
            return pointGroup.GetPointNumbers().Select(pointNumber => new ObjectId<CogoPoint>(cogoPoints.GetPointByPointNumber(pointNumber))).ToList();
        }
    }
}
