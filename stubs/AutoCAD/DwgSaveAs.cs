// Stand-in for saving a drawing under another name (Database.SaveAs, AutoCAD .NET API, acdbmgd),
// in the stand-in's text format of DwgFiles.cs: each model-space entity a line of its type name
// and its public properties (by name) that can be set and hold text, numbers or points. What
// needs more (which block a reference inserts, its attributes) is not written.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DwgVersion
    {
        Current,
    }

    public partial class Database
    {
        public void SaveAs(string fileName, DwgVersion version)
        {
            File.WriteAllLines(fileName, ModelSpace().Entities.Select(Format));
            Filename = fileName;
        }

        private static string Format(Entity entity) => string.Join(";", new[] { entity.GetType().Name }.Concat(entity.GetType().GetProperties()
            .Where(p => p.GetSetMethod() != null && p.GetGetMethod() != null && (p.PropertyType.IsPrimitive || p.PropertyType == typeof(string) || p.PropertyType == typeof(Point3d))).OrderBy(p => p.Name, StringComparer.Ordinal)
            .Select(p => p.Name + "=" + Format(p.GetValue(entity)))));

        private static string Format(object value) => value is Point3d p
            ? string.Join(",", new[] { p.X, p.Y, p.Z }.Select(c => c.ToString("R", CultureInfo.InvariantCulture)))
            : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
