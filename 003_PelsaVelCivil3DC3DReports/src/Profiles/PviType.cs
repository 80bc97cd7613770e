/*
 * Lists the kinds of profile PVI point a report can distinguish, with German member names.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using AutoCAD.Extensions.Civil.DatabaseServices;
using AutoCAD.Extensions.DatabaseServices;
using Exception = System.Exception;

namespace PelsaVel.Civil3D.C3DReports.Profiles
{
    public enum PviType
    {
        Tangentenschnittpunkt,
        Bogenanfang,
        Bogenende,
        Hochpunkt,
        Tiefpunkt
    }

}
