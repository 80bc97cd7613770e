// Stand-in for Autodesk.AutoCAD.Geometry (AutoCAD .NET API, acdbmgd): points, vectors and 4x4
// transformation matrices with the real maths (column vectors: (A * B) applies B first).
using System;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Immutable points and vectors, and a 4x4 matrix that transforms them. Point3d.TransformBy
    /// multiplies (x, y, z, 1) by the matrix and divides by the fourth component.
    /// Vector3d.TransformBy subtracts the transformed origin, so translation drops out. Rotation
    /// and Scaling place a linear matrix between displacements to and from the centre. Matrix3d
    /// keeps its elements in an array, and one built without an array reads as the identity. Points
    /// count as equal within a distance of 1e-10, and the parallel test scales its tolerance by
    /// both vector lengths.
    /// </summary>
    public struct Vector3d
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);

        public double Length => Math.Sqrt(DotProduct(this));

        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;

        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        public Vector3d GetNormal() => this / Length;

        public bool IsParallelTo(Vector3d v) => CrossProduct(v).Length <= 1e-10 * Length * v.Length;

        /// <summary>Applies the matrix without its translation.</summary>
        public Vector3d TransformBy(Matrix3d m) => new Point3d(X, Y, Z).TransformBy(m) - Point3d.Origin.TransformBy(m);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public static Vector3d operator *(double s, Vector3d a) => new Vector3d(s * a.X, s * a.Y, s * a.Z);
        public static Vector3d operator *(Vector3d a, double s) => s * a;
        public static Vector3d operator /(Vector3d a, double s) => new Vector3d(a.X / s, a.Y / s, a.Z / s);

        public override string ToString() => ToString(null);

        public string ToString(IFormatProvider provider) => string.Format(provider, "({0},{1},{2})", X, Y, Z);
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point3d Origin => new Point3d(0, 0, 0);

        public Point3d TransformBy(Matrix3d m)
        {
            var p = new[] { X, Y, Z, 1 };
            var r = new double[4];
            for (var i = 0; i < 4; i++)
                for (var k = 0; k < 4; k++)
                    r[i] += m[i, k] * p[k];
            return new Point3d(r[0] / r[3], r[1] / r[3], r[2] / r[3]);
        }

        public Point3d Add(Vector3d v) => this + v;

        public Point3d RotateBy(double angle, Vector3d axis, Point3d center) => TransformBy(Matrix3d.Rotation(angle, axis, center));

        public Point3d ScaleBy(double scaleFactor, Point3d center) => TransformBy(Matrix3d.Scaling(scaleFactor, center));

        public double DistanceTo(Point3d p) => (this - p).Length;

        public Vector3d GetAsVector() => new Vector3d(X, Y, Z);

        /// <summary>Equal within the global tolerance of 1e-10, as AutoCAD compares points.</summary>
        public bool IsEqualTo(Point3d p) => DistanceTo(p) <= 1e-10;

        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator +(Point3d a, Vector3d v) => new Point3d(a.X + v.X, a.Y + v.Y, a.Z + v.Z);
        public static Point3d operator -(Point3d a, Vector3d v) => a + -v;
        public static bool operator ==(Point3d a, Point3d b) => a.IsEqualTo(b);
        public static bool operator !=(Point3d a, Point3d b) => !a.IsEqualTo(b);

        public override bool Equals(object obj) => obj is Point3d p && IsEqualTo(p);

        public override int GetHashCode() => 0;

        public override string ToString() => ToString(null);

        public string ToString(IFormatProvider provider) => string.Format(provider, "({0},{1},{2})", X, Y, Z);
    }

    /// <summary>A 4x4 matrix acting on column vectors.</summary>
    public struct Matrix3d
    {
        private readonly double[,] _m;

        private Matrix3d(double[,] m)
        {
            _m = m;
        }

        public double this[int row, int column] => _m == null ? (row == column ? 1 : 0) : _m[row, column];

        public static Matrix3d Identity => Displacement(new Vector3d());

        public Vector3d Translation => new Vector3d(this[0, 3], this[1, 3], this[2, 3]);

        public static Matrix3d Displacement(Vector3d v) => new Matrix3d(new double[,] { { 1, 0, 0, v.X }, { 0, 1, 0, v.Y }, { 0, 0, 1, v.Z }, { 0, 0, 0, 1 } });

        public static Matrix3d Scaling(double s, Point3d center)
            => Displacement(center.GetAsVector()) * new Matrix3d(new double[,] { { s, 0, 0, 0 }, { 0, s, 0, 0 }, { 0, 0, s, 0 }, { 0, 0, 0, 1 } }) * Displacement(-center.GetAsVector());

        /// <summary>Right-handed rotation about the axis through center (Rodrigues' formula).</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            var u = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            var r = new Matrix3d(new double[,]
            {
                { t * u.X * u.X + c, t * u.X * u.Y - s * u.Z, t * u.X * u.Z + s * u.Y, 0 },
                { t * u.X * u.Y + s * u.Z, t * u.Y * u.Y + c, t * u.Y * u.Z - s * u.X, 0 },
                { t * u.X * u.Z - s * u.Y, t * u.Y * u.Z + s * u.X, t * u.Z * u.Z + c, 0 },
                { 0, 0, 0, 1 },
            });
            return Displacement(center.GetAsVector()) * r * Displacement(-center.GetAsVector());
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var m = new double[4, 4];
            for (var i = 0; i < 4; i++)
                for (var j = 0; j < 4; j++)
                    for (var k = 0; k < 4; k++)
                        m[i, j] += a[i, k] * b[k, j];
            return new Matrix3d(m);
        }

        public Matrix3d PreMultiplyBy(Matrix3d left) => left * this;

        public Matrix3d PostMultiplyBy(Matrix3d right) => this * right;

        /// <summary>Gauss-Jordan elimination with partial pivoting; a singular matrix throws.</summary>
        public Matrix3d Inverse()
        {
            var a = new double[4, 8];
            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                    a[i, j] = this[i, j];
                a[i, i + 4] = 1;
            }
            for (var col = 0; col < 4; col++)
            {
                var pivot = col;
                for (var row = col + 1; row < 4; row++)
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                        pivot = row;
                if (Math.Abs(a[pivot, col]) < 1e-300)
                    throw new InvalidOperationException("The matrix is singular.");
                for (var j = 0; j < 8; j++)
                {
                    var swap = a[col, j];
                    a[col, j] = a[pivot, j];
                    a[pivot, j] = swap;
                }
                var p = a[col, col];
                for (var j = 0; j < 8; j++)
                    a[col, j] /= p;
                for (var row = 0; row < 4; row++)
                {
                    var f = a[row, col];
                    if (row != col && f != 0)
                        for (var j = 0; j < 8; j++)
                            a[row, j] -= f * a[col, j];
                }
            }
            var m = new double[4, 4];
            for (var i = 0; i < 4; i++)
                for (var j = 0; j < 4; j++)
                    m[i, j] = a[i, j + 4];
            return new Matrix3d(m);
        }
    }
}
