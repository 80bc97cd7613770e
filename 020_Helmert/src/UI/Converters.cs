/*
 * Provides WPF value converters that format transformation values for display. Numbers use the "N"
 * format with the decimal count taken from the nachkomma setting, and NaN shows as "--".
 * RestKlaffungConverter computes the residual between a target point and the transformed source
 * point. The single and aggregate residual converters reuse that calculation for one component,
 * one length, or an average or maximum over many pairs.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using PelsaVel.Mathe.GrundElemente;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;

namespace Helmert.UI
{
	internal class Nachkommastellen:IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The current thread culture is used, not the culture argument; with nachkomma 3,
			// 1234.5 shows as "1,234.500" under en-US.
			if (!double.IsNaN((double) value))
				return ((double)value).ToString ("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
			else
				return "--";
		}

		/// <summary>
		/// Returns the edited value unchanged, so the display string is not parsed back into a
		/// number.
		/// </summary>
		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}
	}

	internal class RadDegConverter:IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string format = "N" + Helmert.Properties.Settings.Default.nachkomma.ToString ();
			double deg = ((Angle)value).Degree;
			if (!double.IsNaN(deg))
				return deg.ToString (format) + " °";
			else
				return "--";
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Converts degrees back to radians as a plain double, so 90 becomes π/2 ≈ 1.5708.
			return (((double)value) / 180.0 * System.Math.PI);
		}
	}

	internal class RedundanzConverter:IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// False returns DoNothing, which leaves the target property at its current value
			// instead of clearing it.
			if ((bool)value)
				return new SolidColorBrush(System.Windows.Media.Colors.Red);
			else
				return System.Windows.Data.Binding.DoNothing;
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException ();
		}
	}

	internal abstract class RestKlaffungConverter
	{
		/// <summary>
		/// Returns the residual vector, the actual end point minus the end point predicted by the
		/// parameters.
		/// </summary>
		public static Autodesk.AutoCAD.Geometry.Vector3d Restklaffung3d (Autodesk.AutoCAD.Geometry.Point3d src, Autodesk.AutoCAD.Geometry.Point3d tgt, TransformationsParameter tp)
		{
			Autodesk.AutoCAD.Geometry.Point3d startPoint;
			Autodesk.AutoCAD.Geometry.Point3d endPoint;
			// With inverted parameters the roles swap, so the target point is transformed and
			// compared against the source.
			if (tp.IsInverted)
			{
				startPoint = tgt;
				endPoint = src;
			}
			else
			{
				startPoint = src;
				endPoint = tgt;
			}
			// Rotates about the Z axis around TrafoCtr, then scales about TrafoCtr, then
			// translates. Start (2,0,0), center at the origin, 90°, scale 2 and translation
			// (1,1,0) give (0,2,0), then (0,4,0), then (1,5,0); an end point (1,5.1,0) leaves a
			// residual of (0,0.1,0).
			Autodesk.AutoCAD.Geometry.Point3d calculatedEndPoint = startPoint.RotateBy (tp.Rotation.RadZ.Radian, Autodesk.AutoCAD.Geometry.Vector3d.ZAxis, Data.Converters.ToPoint3d(tp.TrafoCtr)).ScaleBy (tp.Skalierung, Data.Converters.ToPoint3d(tp.TrafoCtr)).Add (Data.Converters.ToVector3d(tp.Translation));
			return endPoint - calculatedEndPoint;
		}
	}

	internal class SingleRestKlaffungConverter:RestKlaffungConverter, IMultiValueConverter
	{
		public object Convert (object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Binding order matters: source point, target point, then parameters.
			Autodesk.AutoCAD.Geometry.Point3d srcPoint = (Autodesk.AutoCAD.Geometry.Point3d)values [0];
			Autodesk.AutoCAD.Geometry.Point3d tgtPoint = (Autodesk.AutoCAD.Geometry.Point3d)values [1];
			TransformationsParameter tp = (TransformationsParameter)values [2];
			Autodesk.AutoCAD.Geometry.Vector3d rk3D = Restklaffung3d (srcPoint, tgtPoint, tp);
			// The parameter picks a component; any value other than "x", "y" or "z" yields the 3D
			// length.
			if (parameter.ToString () == "x")
			{
				if (!double.IsNaN (rk3D.X))
					return rk3D.X.ToString("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
				else
					return "--";
			}
			else if (parameter.ToString () == "y")
			{
				if (!double.IsNaN (rk3D.Y))
					return rk3D.Y.ToString("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
				else
					return "--";
			}
			else if (parameter.ToString () == "z")
			{
				if (!double.IsNaN (rk3D.Z))
					return rk3D.Z.ToString ("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
				else
					return "--";
			}
			else
			{
				if (!double.IsNaN (rk3D.Length))
					return rk3D.Length.ToString ("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
				else
					return "--";
			}
		}

		public object[] ConvertBack (object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException ();
		}
	}

	internal class AllRestklaffungConverter:RestKlaffungConverter, IMultiValueConverter
	{
		public object Convert (object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			System.Collections.Generic.IEnumerable<Data.Points.PointPair> points = (value [0] as System.Collections.Generic.IEnumerable<Data.Points.PointPair>);
			TransformationsParameter tp = (TransformationsParameter)value [1];
			double result = double.NaN;
			// "avg" and "max" aggregate the residual lengths. An empty collection or any other
			// parameter leaves NaN, which shows as "--".
			if (parameter.ToString () == "avg")
			{
				if (System.Linq.Enumerable.Count (points) > 0)
					result = System.Linq.Enumerable.Average (points, pp => Restklaffung3d (pp.Source.Location, pp.Target.Location, tp).Length);
			}
			else if (parameter.ToString () == "max")
			{
				if (System.Linq.Enumerable.Count (points) > 0)
					result = System.Linq.Enumerable.Max (points, pp => Restklaffung3d (pp.Source.Location, pp.Target.Location, tp).Length);
			}
			if (double.IsNaN (result))
				return "--";
			else
				return result.ToString ("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
		}

		public object[] ConvertBack (object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new InvalidOperationException ();
		}
	}

	internal class VectorLength2dConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Uses only the first two components, so (3,4,12) shows length 5.
			double length = ((MathNet.Numerics.LinearAlgebra.Vector<double>)value).SubVector(0, 2).Norm (2);
			if (!double.IsNaN (length))
				return length.ToString ("N" + Helmert.Properties.Settings.Default.nachkomma.ToString ());
			else
				return "--";
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException ();
		}
	}
}
