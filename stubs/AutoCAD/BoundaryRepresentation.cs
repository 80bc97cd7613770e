// Stand-in for the namespace Autodesk.AutoCAD.BoundaryRepresentation (AutoCAD .NET API, acdbmgd),
// which 016's InsertDWG.cs imports and does not use: the boundary representation of a solid,
// without members.
namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    public class Brep
    {
    }
}
