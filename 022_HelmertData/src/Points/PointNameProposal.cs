using System.Globalization;
using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.Points
{
    /// <summary>
    /// Names a picked point by its pair: "Q" (source) or "Z" (target) and the pair's number.
    /// </summary>
    public class PointNameProposal : IProposePointName
    {
        public string GetPointNameProposal(bool isSource, Point3d coordinates, int iterator)
            => (isSource ? "Q" : "Z") + iterator.ToString(CultureInfo.InvariantCulture);
    }
}
