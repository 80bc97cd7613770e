// Stand-in for the entities of Autodesk.AutoCAD.DatabaseServices (AutoCAD .NET API, acdbmgd) that
// the Helmert transformation moves, and the block table that holds them: each entity keeps its
// geometry, TransformBy changes it by the matrix, and GeometricExtents is computed from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point3d MinPoint { get; }

        public Point3d MaxPoint { get; }

        /// <summary>Stand-in only: the box around the points; no point gives null extents.</summary>
        internal static Extents3d Of(IEnumerable<Point3d> points)
        {
            var p = points.ToList();
            if (p.Count == 0)
                throw new Runtime.Exception(ErrorStatus.NullExtents);
            return new Extents3d(new Point3d(p.Min(q => q.X), p.Min(q => q.Y), p.Min(q => q.Z)), new Point3d(p.Max(q => q.X), p.Max(q => q.Y), p.Max(q => q.Z)));
        }
    }

    public abstract class Entity : DBObject
    {
        public string Layer { get; set; } = "0";

        public abstract Extents3d GeometricExtents { get; }

        public abstract void TransformBy(Matrix3d transform);

        /// <summary>A copy that is not yet in a database.</summary>
        public virtual object Clone()
        {
            var copy = (Entity)MemberwiseClone();
            copy.ObjectId = ObjectId.Null;
            return copy;
        }
    }

    /// <summary>Holds a start and an end point; curves with other geometry compute them.</summary>
    public abstract class Curve : Entity
    {
        public virtual Point3d StartPoint { get; set; }

        public virtual Point3d EndPoint { get; set; }
    }

    public class Line : Curve
    {
        public Line(Point3d start, Point3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public override Extents3d GeometricExtents => Extents3d.Of(new[] { StartPoint, EndPoint });

        public override void TransformBy(Matrix3d transform)
        {
            StartPoint = StartPoint.TransformBy(transform);
            EndPoint = EndPoint.TransformBy(transform);
        }
    }

    /// <summary>A circle or arc in its plane: centre, radius, normal, angles from the plane's X axis.</summary>
    public class Arc : Curve
    {
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle)
        {
            Center = center;
            Normal = normal;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Point3d Center { get; set; }

        public Vector3d Normal { get; set; }

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        public override Point3d StartPoint => PointAt(StartAngle);

        public override Point3d EndPoint => PointAt(EndAngle);

        /// <summary>The plane's X axis by AutoCAD's arbitrary axis rule.</summary>
        private Vector3d AxisX
        {
            get
            {
                var n = Normal.GetNormal();
                return (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis : Vector3d.ZAxis).CrossProduct(n).GetNormal();
            }
        }

        private Vector3d AxisY => Normal.GetNormal().CrossProduct(AxisX);

        private Point3d PointAt(double angle) => Center + Radius * (Math.Cos(angle) * AxisX + Math.Sin(angle) * AxisY);

        private double AngleOf(Point3d point)
        {
            var v = point - Center;
            var angle = Math.Atan2(v.DotProduct(AxisY), v.DotProduct(AxisX));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        private double Sweep(double angle) => ((angle - StartAngle) % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);

        /// <summary>End points and the points where the arc turns in X, Y or Z.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var points = new List<Point3d> { StartPoint, EndPoint };
                double[] ux = { AxisX.X, AxisX.Y, AxisX.Z }, uy = { AxisY.X, AxisY.Y, AxisY.Z };
                var total = Sweep(EndAngle) == 0 ? 2 * Math.PI : Sweep(EndAngle);
                for (var i = 0; i < 3; i++)
                    foreach (var angle in new[] { Math.Atan2(uy[i], ux[i]), Math.Atan2(uy[i], ux[i]) + Math.PI })
                        if (Sweep(angle) <= total)
                            points.Add(PointAt(angle));
                return Extents3d.Of(points);
            }
        }

        /// <summary>
        /// Radius is taken from the centre's distance to the transformed start point, so a
        /// non-uniform scale gives a reshaped arc here, where AutoCAD throws
        /// eCannotScaleNonUniformly.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            Point3d start = StartPoint.TransformBy(transform), end = EndPoint.TransformBy(transform);
            Center = Center.TransformBy(transform);
            Normal = Normal.TransformBy(transform).GetNormal();
            Radius = Center.DistanceTo(start);
            StartAngle = AngleOf(start);
            EndAngle = AngleOf(end);
        }
    }

    public class Circle : Curve
    {
        public Circle(Point3d center, Vector3d normal, double radius)
        {
            Center = center;
            Normal = normal;
            Radius = radius;
        }

        public Point3d Center { get; set; }

        public Vector3d Normal { get; set; }

        public double Radius { get; set; }

        private Arc Full => new Arc(Center, Normal, Radius, 0, 2 * Math.PI);

        public override Point3d StartPoint => Full.StartPoint;

        public override Point3d EndPoint => Full.StartPoint;

        public override Extents3d GeometricExtents => Full.GeometricExtents;

        public override void TransformBy(Matrix3d transform)
        {
            var full = Full;
            full.TransformBy(transform);
            Center = full.Center;
            Normal = full.Normal;
            Radius = full.Radius;
        }
    }

    /// <summary>Infinite line through BasePoint along UnitDir.</summary>
    public class Xline : Curve
    {
        public Point3d BasePoint { get; set; }

        public Vector3d UnitDir { get; set; } = Vector3d.XAxis;

        /// <summary>Unbounded along each axis the direction has a share in.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                double Min(double b, double d) => d == 0 ? b : double.NegativeInfinity;
                double Max(double b, double d) => d == 0 ? b : double.PositiveInfinity;
                return new Extents3d(new Point3d(Min(BasePoint.X, UnitDir.X), Min(BasePoint.Y, UnitDir.Y), Min(BasePoint.Z, UnitDir.Z)),
                    new Point3d(Max(BasePoint.X, UnitDir.X), Max(BasePoint.Y, UnitDir.Y), Max(BasePoint.Z, UnitDir.Z)));
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            BasePoint = BasePoint.TransformBy(transform);
            UnitDir = UnitDir.TransformBy(transform).GetNormal();
        }
    }

    /// <summary>Text at a point; its extents are that point (the glyphs are not measured).</summary>
    public class DBText : Entity
    {
        public Point3d Position { get; set; }

        public Vector3d Normal { get; set; } = Vector3d.ZAxis;

        public string TextString { get; set; } = string.Empty;

        public override Extents3d GeometricExtents => Extents3d.Of(new[] { Position });

        public override void TransformBy(Matrix3d transform)
        {
            Position = Position.TransformBy(transform);
            Normal = Normal.TransformBy(transform).GetNormal();
        }
    }

    public class AttributeDefinition : DBText
    {
        public string Tag { get; set; }
    }

    public class AttributeReference : DBText
    {
        public string Tag { get; set; }

        /// <summary>Takes tag, text and place of the definition, placed by the block's transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition definition, Matrix3d blockTransform)
        {
            // Only tag, text, position and layer are taken here; AutoCAD copies the definition's
            // other text properties too, such as height, rotation and style.
            Tag = definition.Tag;
            TextString = definition.TextString;
            Position = definition.Position.TransformBy(blockTransform);
            Layer = definition.Layer;
        }
    }

    /// <summary>Multiline text at Location; its extents are that point (the glyphs are not measured).</summary>
    public class MText : Entity
    {
        public Point3d Location { get; set; }

        public Vector3d Normal { get; set; } = Vector3d.ZAxis;

        public string Contents { get; set; } = string.Empty;

        /// <summary>
        /// Gives the contents unchanged, formatting codes included, while AutoCAD's MText.Text
        /// strips those codes.
        /// </summary>
        public string Text => Contents;

        public override Extents3d GeometricExtents => Extents3d.Of(new[] { Location });

        public override void TransformBy(Matrix3d transform)
        {
            Location = Location.TransformBy(transform);
            Normal = Normal.TransformBy(transform).GetNormal();
        }
    }

    /// <summary>A dimension by its defining points; its extents are the box around them.</summary>
    public abstract class Dimension : Entity
    {
        protected abstract Point3d[] DefiningPoints { get; set; }

        public override Extents3d GeometricExtents => Extents3d.Of(DefiningPoints);

        public override void TransformBy(Matrix3d transform) => DefiningPoints = DefiningPoints.Select(p => p.TransformBy(transform)).ToArray();
    }

    public class AlignedDimension : Dimension
    {
        public Point3d XLine1Point { get; set; }

        public Point3d XLine2Point { get; set; }

        public Point3d DimLinePoint { get; set; }

        protected override Point3d[] DefiningPoints
        {
            get => new[] { XLine1Point, XLine2Point, DimLinePoint };
            set
            {
                XLine1Point = value[0];
                XLine2Point = value[1];
                DimLinePoint = value[2];
            }
        }
    }

    public class AttributeCollection : IEnumerable
    {
        private readonly List<ObjectId> _ids = new List<ObjectId>();
        private readonly BlockReference _owner;

        internal AttributeCollection(BlockReference owner)
        {
            _owner = owner;
        }

        public ObjectId AppendAttribute(AttributeReference attribute)
        {
            var id = _owner.Database.AddObject(attribute);
            _ids.Add(id);
            return id;
        }

        public IEnumerator GetEnumerator() => _ids.Where(id => !id.IsErased).GetEnumerator();
    }

    /// <summary>An insert of a block definition: BlockTransform places the definition's entities and the attributes.</summary>
    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            BlockTableRecord = blockTableRecord;
            BlockTransform = Matrix3d.Displacement(position.GetAsVector());
            AttributeCollection = new AttributeCollection(this);
        }

        public ObjectId BlockTableRecord { get; }

        public string Name => ((BlockTableRecord)BlockTableRecord.GetDBObject()).Name;

        public Matrix3d BlockTransform { get; private set; }

        public AttributeCollection AttributeCollection { get; }

        public Point3d Position
        {
            get => Point3d.Origin.TransformBy(BlockTransform);
            set => TransformBy(Matrix3d.Displacement(value - Position));
        }

        private IEnumerable<Entity> Attributes => AttributeCollection.Cast<ObjectId>().Select(id => (Entity)id.GetDBObject());

        /// <summary>The definition's entities (attribute definitions left out) as placed, and the attributes.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var placed = ((BlockTableRecord)BlockTableRecord.GetDBObject()).Entities.Where(e => !(e is AttributeDefinition)).Select(e =>
                {
                    var copy = (Entity)e.Clone();
                    copy.TransformBy(BlockTransform);
                    return copy;
                });
                var extents = placed.Concat(Attributes).Select(e => e.GeometricExtents).ToList();
                return Extents3d.Of(extents.Select(e => e.MinPoint).Concat(extents.Select(e => e.MaxPoint)));
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            BlockTransform = transform * BlockTransform;
            foreach (var attribute in Attributes)
                attribute.TransformBy(transform);
        }
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public const string ModelSpace = "*Model_Space";

        private readonly List<ObjectId> _entities = new List<ObjectId>();

        internal IEnumerable<Entity> Entities => _entities.Where(id => !id.IsErased).Select(id => (Entity)id.GetDBObject());

        /// <summary>
        /// An entity that is already in a database is added again under a new handle here; AutoCAD
        /// throws eAlreadyInDb, and it also requires the record to be open for write.
        /// </summary>
        public ObjectId AppendEntity(Entity entity)
        {
            var id = Database.AddObject(entity);
            _entities.Add(id);
            return id;
        }

        public IEnumerator GetEnumerator() => _entities.Where(id => !id.IsErased).GetEnumerator();
    }

    public class BlockTable : SymbolTable
    {
    }
}
