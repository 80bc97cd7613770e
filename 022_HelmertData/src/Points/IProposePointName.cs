using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.Points
{
    /// <summary>
    /// Proposes the name of a picked point.
    /// </summary>
    public interface IProposePointName
    {
        string GetPointNameProposal(bool isSource, Point3d coordinates, int iterator);
    }
}
