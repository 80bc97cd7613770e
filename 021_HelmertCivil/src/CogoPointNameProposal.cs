/*
 * Proposes a point name by first asking the active Civil document for the name of a COGO point at
 * the given coordinates. It falls back to a wrapped proposer only when that lookup yields nothing.
 */
using AutoCAD.Extensions.Civil.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Helmert.Data.Points;

namespace Helmert.Civil
{
    public class CogoPointNameProposal : IProposePointName
    {
        private IProposePointName _proposePointName;

        public CogoPointNameProposal(IProposePointName proposePointName)
        {
            _proposePointName = proposePointName;
        }

        public string GetPointNameProposal(bool isSource, Point3d coordinates, int iterator)
        {
            string name = CivilApplication.ActiveDocument.GetNameByCogoPoint(coordinates);

            // A null name passes the same isSource, coordinates and iterator on to the wrapped
            // proposer unchanged.
            return name ?? _proposePointName.GetPointNameProposal(isSource, coordinates, iterator);
        }
    }
}
