// Stand-in for the parts of the Civil 3D .NET API (AeccDbMgd) that the Helmert add-in uses:
// Autodesk.Civil.ApplicationServices (CivilApplication, CivilDocument with its COGO points and
// settings), Autodesk.Civil.DatabaseServices (Entity, which derives from AutoCAD's Curve as in the
// host, CogoPoint, LabelBase with NoteLabel) and Autodesk.Civil.Settings (ambient precision,
// LandXML export identification). The Civil document belongs to the AutoCAD database.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.ApplicationServices
{
    public static class CivilApplication
    {
        /// <summary>The Civil document of the working database.</summary>
        public static CivilDocument ActiveDocument => CivilDocument.GetCivilDocument(HostApplicationServices.WorkingDatabase);
    }

    public sealed partial class CivilDocument
    {
        private static readonly ConditionalWeakTable<Database, CivilDocument> Documents = new ConditionalWeakTable<Database, CivilDocument>();

        private CivilDocument(Database database)
        {
            CogoPoints = new CogoPointCollection(database);
            PointGroups = new PointGroupCollection(database);
        }

        public static CivilDocument GetCivilDocument(Database database) => Documents.GetValue(database, db => new CivilDocument(db));

        public CogoPointCollection CogoPoints { get; }

        public SettingsRoot Settings { get; } = new SettingsRoot();
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class Entity : Curve
    {
        public string Name { get; set; } = string.Empty;
    }

    public partial class CogoPoint : Entity
    {
        public Point3d Location { get; private set; }

        public uint PointNumber { get; set; }

        public string PointName { get; set; } = string.Empty;

        public double Elevation
        {
            get => Location.Z;
            set => Location = new Point3d(Location.X, Location.Y, value);
        }

        public override Point3d StartPoint => Location;

        public override Point3d EndPoint => Location;

        public override Extents3d GeometricExtents => new Extents3d(Location, Location);

        public override void TransformBy(Matrix3d transform) => Location = Location.TransformBy(transform);

        internal CogoPoint(Point3d location, uint pointNumber)
        {
            Location = location;
            PointNumber = pointNumber;
        }
    }

    /// <summary>The COGO points of a drawing, in model space; enumerates their ObjectIds.</summary>
    public sealed partial class CogoPointCollection : IEnumerable
    {
        private readonly Database _database;
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        internal CogoPointCollection(Database database)
        {
            _database = database;
        }

        public int Count => _ids.Count(id => !id.IsErased);

        /// <summary>A new point numbered after the highest number in use.</summary>
        public ObjectId Add(Point3d location, bool useNextPointNumber)
        {
            // The stub ignores useNextPointNumber and always takes the highest number among points
            // not erased, plus one: points 1, 2 and 7 give 8, and a drawing with no points gives
            // 1. Civil 3D does not ignore the argument.
            var number = _ids.Where(id => !id.IsErased).Select(id => ((CogoPoint)id.GetDBObject()).PointNumber).DefaultIfEmpty(0u).Max() + 1;
            var blockTable = (BlockTable)_database.BlockTableId.GetDBObject();
            var id = ((BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetDBObject()).AppendEntity(new CogoPoint(location, number));
            _ids.Add(id);
            return id;
        }

        public IEnumerator GetEnumerator() => _ids.Where(id => !id.IsErased).GetEnumerator();
    }

    /// <summary>A label, from the point it annotates (StartPoint) to where its text stands (EndPoint).</summary>
    public abstract class LabelBase : Entity
    {
        public string DisplayName => Name;

        public override Extents3d GeometricExtents => Extents3d.Of(new[] { StartPoint, EndPoint });

        public override void TransformBy(Matrix3d transform)
        {
            StartPoint = StartPoint.TransformBy(transform);
            EndPoint = EndPoint.TransformBy(transform);
        }
    }

    public class NoteLabel : LabelBase
    {
        public NoteLabel(Point3d anchor, Point3d location)
        {
            StartPoint = anchor;
            EndPoint = location;
        }
    }
}

namespace Autodesk.Civil.Settings
{
    public class SettingsRoot
    {
        public SettingsDrawing DrawingSettings { get; } = new SettingsDrawing();

        public SettingsLandXML LandXMLSettings { get; } = new SettingsLandXML();
    }

    public class SettingsDrawing
    {
        public SettingsAmbient AmbientSettings { get; } = new SettingsAmbient();
    }

    public class Property<T>
    {
        public T Value { get; set; }
    }

    public class SettingsAmbient
    {
        public SettingsUnitlessNumber Dimension { get; } = new SettingsUnitlessNumber();

        public class SettingsUnitlessNumber
        {
            public Property<int> Precision { get; } = new Property<int> { Value = 3 };
        }
    }

    public class SettingsLandXML
    {
        public SettingsLandXMLExport Export { get; } = new SettingsLandXMLExport();
    }

    public class SettingsLandXMLExport
    {
        public SettingsIdentification Identification { get; } = new SettingsIdentification();

        public class SettingsIdentification
        {
            public string Company { get; set; } = string.Empty;

            public string CompanyURL { get; set; } = string.Empty;

            public string Creator { get; set; } = string.Empty;

            public string EmailAddress { get; set; } = string.Empty;
        }
    }
}
