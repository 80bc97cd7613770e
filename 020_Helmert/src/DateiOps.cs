/*
 * Moves point pairs and Helmert transformation parameters between the application and files, and
 * writes a transformation report. Each public import or export starts with BrowseOpen or
 * BrowseSave, treats an empty path as a cancelled dialog, and lets the file extension choose the
 * format: XML checked against an embedded schema, or plain text. Point-pair text lines are split
 * and joined with the eight separators that GetSeparators builds from the ppFormat setting, so
 * reading and writing match only while that setting stays the same. Parameter text files are read
 * back by fixed line position, in the order paramToString writes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using System.Xml.Linq;

using AutoCAD.Extensions.ApplicationServices;

using Autodesk.AutoCAD.Geometry;

using Helmert.Civil;
using Helmert.Data;
using Helmert.Data.Points;
using Helmert.Data.TransformableObjects;
using Helmert.Properties;
using Helmert.UI;
using Helmert.UI.ViewModels;

using Microsoft.Win32;

using ApplicationExtensions = AutoCAD.Extensions.ApplicationServices.ApplicationExtensions;
using Settings = Helmert.Properties.Settings;

namespace Helmert
{
	static class DateiOps
	{
		/// <summary>
		/// Shows a modal open dialog and returns the chosen path, or String.Empty when the user
		/// cancels. Callers test for String.Empty to detect the cancel.
		/// </summary>
		public static string BrowseOpen(string title, string filter)
		{
			OpenFileDialog dialog = new OpenFileDialog
			{
				Title = title,
				Filter = filter,
				RestoreDirectory = true
			};

			// ShowDialog returns a nullable bool, and GetValueOrDefault turns a null result into
			// false, so a path comes back only when the user confirms.
			if (dialog.ShowDialog().GetValueOrDefault())
				return dialog.FileName;

			return String.Empty;
		}

		/// <summary>
		/// Shows a save dialog that appends the filter's extension and asks before overwriting. It
		/// returns String.Empty on cancel, so the export methods can stop without writing anything.
		/// </summary>
		public static string BrowseSave(string title, string filter)
		{
			SaveFileDialog dialog = new SaveFileDialog
			{
				Title = title,
				Filter = filter,
				AddExtension = true,
				OverwritePrompt = true
			};

			if (!dialog.ShowDialog().GetValueOrDefault())
				return String.Empty;

			return dialog.FileName;
		}

		/// <summary>
		/// creates two files, one with the transformation parameters and the other one including a protocol of the transformation
		/// </summary>
		/// <param name="dwgPath">the path of the current drawing</param>
		/// <param name="tp">the transformation parameters</param>
		/// <param name="selPoints">the selected pointpairs</param>
		public static void CreateParameterAndReportFile(string dwgPath, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter tp, IEnumerable<PointPair> selPoints, int anzObj, IEnumerable<TransformationError> errors, IEnumerable<TransformableObject> transformedObjects)
		{
			// Passing null to ChangeExtension strips the extension, so a drawing named plan.dwg
			// yields plan_prms.xhtp and plan_report.txt in the same folder.
			string prmpath = Path.ChangeExtension(dwgPath, null);
			// The parameters are written as XML first. Protokoll then asks the user for a
			// transformation name before it writes the report.
			writeTpXml(tp, prmpath + "_prms.xhtp");
			Protokoll(prmpath + "_report.txt", tp, selPoints, anzObj, errors, transformedObjects);
		}

		/// <summary>
		/// converts the lines of a pointpair text file into a list of pointpairs
		/// </summary>
		/// <param name="pointStrColl">the lines containing the pointpairs</param>
		/// <returns>the list of pointpairs</returns>
		private static List<PointPair> stringToPoint(IEnumerable<string> pointStrColl)
		{
			// The same array is reused for every line. Each line overwrites all eight slots,
			// because GetSeparators always returns eight separators.
			string[] picArr = new string[8];
			char[] seperators = GetSeparators(Settings.Default.ppFormat);

			List<PointPair> piList = new List<PointPair>();
			foreach (string pointStr in pointStrColl)
			{
				string  piStr = pointStr;
				// Field i ends at the first occurrence of separator i in the rest of the line.
				// With format ";," the line "A;1;2;3,B;4;5;6" yields A, 1, 2, 3, then B, 4, 5, 6.
				// If a separator is missing, IndexOf gives -1, Substring(0,-1) throws, and the
				// whole remainder becomes the field. Substring(0) then keeps that remainder, so
				// the last field needs no trailing separator.
				for (int sep0 = 0; sep0 < seperators.Length; sep0++)
				{
					int piInt = piStr.IndexOf(seperators[sep0]);
					try
					{
						picArr[sep0] = piStr.Substring(0, piInt);
					}
					catch (Exception) { picArr[sep0] = piStr; }
					piStr = piStr.Substring(piInt + 1);
				}
				string sName = picArr[0];
				// Coordinates are parsed with ReportHelper.ReportFormat, the same format
				// pointToString uses. A field that is not a number throws FormatException, which
				// ImportPoints catches and shows, and the whole file is dropped.
				Point3d sPoint = new Point3d(double.Parse(picArr[1], ReportHelper.ReportFormat), double.Parse(picArr[2], ReportHelper.ReportFormat), double.Parse(picArr[3], ReportHelper.ReportFormat));
				string tName = picArr[4];
				Point3d tPoint = new Point3d(double.Parse(picArr[5], ReportHelper.ReportFormat), double.Parse(picArr[6], ReportHelper.ReportFormat), double.Parse(picArr[7], ReportHelper.ReportFormat));
				// Every imported pair starts checked. UseHeight is not set on this text path,
				// unlike the XML path, which reads it.
				piList.Add(new PointPair(
					           new EnteredPoint(sPoint, sName),
					           new EnteredPoint(tPoint, tName))
				           { IsChecked = true });
			}
			return piList;
		}
		//import pointpairs from *.xml
		private static List<PointPair> readPointsXml(string path)
		{
			// No ValidationEventHandler is attached, so a schema violation throws during Load. An
			// invalid file therefore fails as a whole, and ImportPoints reports the exception.
			XmlReaderSettings xmlSettings = new XmlReaderSettings();
			string schemaName = "Helmert.Resources.PointPairs.xsd";
			// The schema is an embedded resource found by this fixed name. It is registered for
			// the empty namespace, so the document's elements must carry no namespace.
			Stream schemaStream = typeof(DateiOps).Assembly.GetManifestResourceStream(schemaName);
			xmlSettings.Schemas.Add("", XmlReader.Create(schemaStream));
			xmlSettings.ValidationType = ValidationType.Schema;
			XElement root;
			using (XmlReader reader = XmlReader.Create(path, xmlSettings))
				root = XElement.Load(reader);
			List<PointPair> piList = new List<PointPair>();
			// Every child of the root is read as one pair, whatever its element name. Only the
			// schema limits what those children may be.
			foreach (XElement el in root.Elements())
			{
				// A missing UseHeight attribute counts as true.
				piList.Add(
					new PointPair(el.Element("SourcePoint").toSelectedPoint(), el.Element("TargetPoint").toSelectedPoint())
					{ IsChecked = true, UseHeight = (bool?)el.Attribute("UseHeight") ?? true });
			}
			return piList;
		}
		/// <summary>
		/// get a SelectedPoint from the containing XML-Element (e.g. SourcePoint, TargetPoint)
		/// </summary>
		/// <param name="selectedPoint">the containing XML-Element</param>
		/// <returns>the constructed point</returns>
		private static EnteredPoint toSelectedPoint(this XElement selectedPoint)
		{
			// Easting and Northing are required, because the explicit double cast throws on a
			// missing attribute. A missing Elevation falls back to 0, and a missing Name gives
			// null.
			return new EnteredPoint(
				new Point3d((double)selectedPoint.Attribute("Easting"), (double)selectedPoint.Attribute("Northing"), (double?)selectedPoint.Attribute("Elevation") ?? 0),
				(string)selectedPoint.Attribute("Name"));
		}
		/// <summary>
		/// Returns an empty list both on cancel and on any read error, after showing the error
		/// message, so callers never get null.
		/// </summary>
		public static List<PointPair> ImportPoints()
		{
			string path = BrowseOpen(Resources.importPointPairs, Resources.alleDateien);
			try
			{
				if (path == string.Empty)
					return new List<PointPair>();
				//xml-Support
				if (Path.GetExtension(path) == ".xml")
					return readPointsXml(path);

				return stringToPoint(File.ReadAllLines(path));
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				return new List<PointPair>();
			}
		}
		/// <summary>
		/// converts a list of pointpairs to string list for export
		/// </summary>
		/// <param name="punkte">the list of pointpairs</param>
		/// <returns>string containing all point coordinates</returns>
		private static List<string> pointToString(IEnumerable<PointPair> punkte)
		{
			// Builds one line per pair in the layout stringToPoint expects: source name, X, Y, Z,
			// separator 3, then target name, X, Y, Z. Separator 7 is never written, because when
			// reading it only ends the last field.
			List<string> sList = new List<string>();
			string pStr;
			Point3d point;
			char[] seperators = GetSeparators(Settings.Default.ppFormat);
			foreach (PointPair pP in punkte)
			{
				//point and name in source system
				point = pP.Source.Location;
				// The "N" format follows ReportHelper.ReportFormat's number settings, including
				// its decimal digits and group separator. Exported coordinates are therefore
				// rounded to that many decimals.
				pStr = pP.Source.Name + seperators[0] + point.X.ToString("N", ReportHelper.ReportFormat) + seperators[1] + point.Y.ToString("N", ReportHelper.ReportFormat) + seperators[2] + point.Z.ToString("N", ReportHelper.ReportFormat);

				// point and name in target system (different index to colon)
				point = pP.Target.Location;
				pStr += seperators[3] + pP.Target.Name + seperators[4] + point.X.ToString("N", ReportHelper.ReportFormat) + seperators[5] + point.Y.ToString("N", ReportHelper.ReportFormat) + seperators[6] + point.Z.ToString("N", ReportHelper.ReportFormat);

				// add to list to be exported
				sList.Add(pStr);
			}
			return sList;
		}
		//export pointpairs to *.xml
		private static void writePointsXml(IList<PointPair> points, string path)
		{
			// Builds the structure readPointsXml reads back: a PointPairs root with one PointPair
			// child per pair. Each child holds SourcePoint and TargetPoint elements and a
			// UseHeight attribute.
			XElement root = new XElement("PointPairs");
			foreach (PointPair p in points)
			{
				XElement sourcePoint = new XElement("SourcePoint",
				                                    new XAttribute("Name", p.Source.Name),
				                                    new XAttribute("Easting", p.Source.Location.X),
				                                    new XAttribute("Northing", p.Source.Location.Y),
				                                    new XAttribute("Elevation", p.Source.Location.Z));
				XElement targetPoint = new XElement("TargetPoint",
				                                    new XAttribute("Name", p.Target.Name),
				                                    new XAttribute("Easting", p.Target.Location.X),
				                                    new XAttribute("Northing", p.Target.Location.Y),
				                                    new XAttribute("Elevation", p.Target.Location.Z));
				XElement point = new XElement("PointPair", sourcePoint, targetPoint, new XAttribute("UseHeight", p.UseHeight));
				root.Add(point);
			}

			// Save replaces any existing file; BrowseSave has already asked the user to confirm.
			root.Save(path);
		}
		public static void ExportPoints(IList<PointPair> points)
		{
			// Both formats share one dialog filter, so the format depends only on the extension
			// the user types or picks.
			string path = BrowseSave(Resources.exportPointPairs, Resources.alleDateien);

			if (path == string.Empty)
				return;

			if (Path.GetExtension(path) == ".xml")
				writePointsXml(points, path);
			else
				File.WriteAllLines(path, pointToString(points));
		}
		/// <summary>
		/// Converts a string array (reading from a *.txt or *.xthp file) to the corresponding transformation parameter.
		/// </summary>
		/// <param name="parmStrColl"> Array containing all parameters, imported from *xthp file </param>
		/// <returns> Transformation parameter boject </returns>
		public static PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter StringToParam(string[] parmStrColl)
		{
			// Reads by fixed array index, in the order paramToString writes. Indexes 0 to 2 are
			// header lines, 3 to 6 the source and target centres, 7 and 8 the translation, 10 the
			// rotation in radians and 13 the scale. Indexes 9, 11 and 12 (translation length,
			// degrees, gon) are ignored. Each value is the text after the first '|'.
			try
			{
				// Fewer than 14 lines, a line without '|' or a bad number throws. The catch turns
				// that into a message and an invalid parameter set.
				double qspr = double.Parse(parmStrColl[3].Split('|')[1], ReportHelper.ReportFormat);
				double qsph = double.Parse(parmStrColl[4].Split('|')[1], ReportHelper.ReportFormat);
				MathNet.Numerics.LinearAlgebra.Double.DenseVector qsp = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(new double[] { qspr, qsph });
				double zspr = double.Parse(parmStrColl[5].Split('|')[1], ReportHelper.ReportFormat);
				double zsph = double.Parse(parmStrColl[6].Split('|')[1], ReportHelper.ReportFormat);
				MathNet.Numerics.LinearAlgebra.Double.DenseVector zsp = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(new double[] { zspr, zsph });
				double trx = double.Parse(parmStrColl[7].Split('|')[1], ReportHelper.ReportFormat);
				double tre = double.Parse(parmStrColl[8].Split('|')[1], ReportHelper.ReportFormat);
				MathNet.Numerics.LinearAlgebra.Double.DenseVector trs = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(new double[] { trx, tre });
				double skf = double.Parse(parmStrColl[13].Split('|')[1], ReportHelper.ReportFormat);
				double phi = double.Parse(parmStrColl[10].Split('|')[1], ReportHelper.ReportFormat);

				// qsp fills both the source-centre slot and the slot readTpXml fills from
				// TrafoCtr. The slots that readTpXml fills from IsInverted, Redundancy and DoScale
				// get false, 0 and true. Rotations about X and Y are left at their default.
				return new PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter(trs, qsp, zsp, skf,
					new PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Rotation(default(PelsaVel.Mathe.GrundElemente.Angle), default(PelsaVel.Mathe.GrundElemente.Angle), new PelsaVel.Mathe.GrundElemente.Angle(phi)),
					qsp, false, 0u, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions.D2, true, true);
			}
			catch (Exception ex)
			{
				MessageBox.Show(Resources.errorImport + "\n" + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				// Every failure here returns invalidTP(2), so the method never returns null.
				return PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter.invalidTP(2);
			}
		}

		private static PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter readTpXml(string path)
		{
			XmlReaderSettings xmlSettings = new XmlReaderSettings();
			// The schema resource name is built from the executing assembly's name, unlike the
			// fixed name used for point pairs.
			string schemaName = Assembly.GetExecutingAssembly().GetName().Name + ".Resources.TransformationsParameter.xsd";
			Stream schemaStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(schemaName);
			xmlSettings.Schemas.Add("", XmlReader.Create(schemaStream));
			xmlSettings.ValidationType = ValidationType.Schema;
			XElement root;
			using (XmlReader reader = XmlReader.Create(path, xmlSettings))
				root = XElement.Load(reader);

			// Translation, SrcCtr, TgtCtr and TrafoCtr are child elements, while Scale, Rotation,
			// IsInverted, Redundancy and DoScale are root attributes, mirroring writeTpXml.
			XElement translation = root.Element("Translation");
			XElement srcCtrPoint = root.Element("SrcCtr");
			XElement tgtCtrPoint = root.Element("TgtCtr");
			XElement trafoCtrPoint = root.Element("TrafoCtr");

			MathNet.Numerics.LinearAlgebra.Double.DenseVector translationDV = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(
				new double[] { (double)translation.Attribute("Easting"), (double)translation.Attribute("Northing") });
			MathNet.Numerics.LinearAlgebra.Double.DenseVector srcCtr = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(
				new double[] { (double)srcCtrPoint.Attribute("Easting"), (double)srcCtrPoint.Attribute("Northing") });
			MathNet.Numerics.LinearAlgebra.Double.DenseVector tgtCtr = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(
				new double[] { (double)tgtCtrPoint.Attribute("Easting"), (double)tgtCtrPoint.Attribute("Northing") });
			// Each explicit cast throws if its attribute is missing. Only DoScale has a fallback,
			// true, so a file without that attribute still loads.
			double scale = (double)root.Attribute("Scale");
			PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Rotation rotation = new PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Rotation(
				new PelsaVel.Mathe.GrundElemente.Angle(0d), new PelsaVel.Mathe.GrundElemente.Angle(0d), new PelsaVel.Mathe.GrundElemente.Angle((double)root.Attribute("Rotation")));
			MathNet.Numerics.LinearAlgebra.Double.DenseVector trafoCtr = MathNet.Numerics.LinearAlgebra.Double.DenseVector.OfArray(
				new double[] { (double)trafoCtrPoint.Attribute("Easting"), (double)trafoCtrPoint.Attribute("Northing") });
			bool isInv = (bool)root.Attribute("IsInverted");
			uint redundancy = (uint)root.Attribute("Redundancy");
			bool doScale = (bool?)root.Attribute("DoScale") ?? true;
			return new PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter(
				translationDV, srcCtr, tgtCtr, scale, rotation, trafoCtr, isInv, redundancy,
				PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions.D2, true, doScale);
		}

		/// <summary>
		/// imports transformation parameters out of saved text file
		/// </summary>
		/// <returns>the acutal transformation parameters</returns>
		public static PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter ImportTp()
		{
			string path = BrowseOpen(Resources.importTrsfParm, Resources.trsfPrmDlgFilter);
			try
			{
				if (path == string.Empty)
					return PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter.invalidTP(2);
				// ".xhtp" selects the XML reader; any other extension goes to StringToParam.
				// Errors while reading the file reach the catch below, while parse errors are
				// handled inside StringToParam.
				if (Path.GetExtension(path) == ".xhtp")
					return readTpXml(path);

				return StringToParam(File.ReadAllLines(path));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				return PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter.invalidTP(2);
			}
		}

		/// <summary>
		/// Converts a set of transformation parameters to a string and writes it to a textfile.
		/// </summary>
		/// <param name="filepath">the path of the file</param>
		/// <param name="tp">the transformation parameters</param>
		private static void paramToString(string filepath, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter tp)
		{
			// Writes the layout StringToParam reads: three header lines, then one KEY|value line
			// per value in a fixed order. Changing this order or adding lines shifts the indexes
			// StringToParam uses.
			using (StreamWriter sw = new StreamWriter(filepath))
			{
				sw.WriteLine("*PelsaVel Helmert Transformation");
				sw.WriteLine(Resources.Trsfparmdatei);
				// This date line is skipped on import.
				sw.WriteLine("*Datum: " + DateTime.Now.ToString(ReportHelper.ReportFormat));
				sw.WriteLine("QSPR|" + tp.SrcPt[0].ToString(ReportHelper.ReportFormat));
				sw.WriteLine("QSPH|" + tp.SrcPt[1].ToString(ReportHelper.ReportFormat));
				sw.WriteLine("ZSPR|" + tp.TgtPt[0].ToString(ReportHelper.ReportFormat));
				sw.WriteLine("ZSPH|" + tp.TgtPt[1].ToString(ReportHelper.ReportFormat));
				sw.WriteLine("TX|" + tp.Translation[0].ToString(ReportHelper.ReportFormat));
				sw.WriteLine("TY|" + tp.Translation[1].ToString(ReportHelper.ReportFormat));
				// TV (the Euclidean length of the translation) and the degree and gon forms of the
				// angle are informational only; import reads just the radian line.
				sw.WriteLine("TV|" + tp.Translation.Norm(2).ToString(ReportHelper.ReportFormat));
				sw.WriteLine("RAR|" + tp.Rotation.RadZ.Radian.ToString(ReportHelper.ReportFormat));
				sw.WriteLine("RAD|" + tp.Rotation.RadZ.Degree.ToString(ReportHelper.ReportFormat));
				sw.WriteLine("RAG|" + tp.Rotation.RadZ.Grad.ToString(ReportHelper.ReportFormat));
				sw.WriteLine("SF|" + tp.Skalierung.ToString(ReportHelper.ReportFormat));
			}
		}
		/// <summary>
		/// Writes every value readTpXml needs, including the transformation centre, IsInverted,
		/// Redundancy and DoScale. The text layout keeps none of these four, and StringToParam
		/// fills them with fixed values.
		/// </summary>
		private static void writeTpXml(PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter tp, string path)
		{
			XElement root = new XElement("TransformationParameters");
			root.Add(new XElement("Translation",
			                      new XAttribute("Easting", tp.Translation[0]),
			                      new XAttribute("Northing", tp.Translation[1])));
			root.Add(new XElement("SrcCtr",
			                      new XAttribute("Easting", tp.SrcPt[0]),
			                      new XAttribute("Northing", tp.SrcPt[1])));
			root.Add(new XElement("TgtCtr",
			                      new XAttribute("Easting", tp.TgtPt[0]),
			                      new XAttribute("Northing", tp.TgtPt[1])));
			root.Add(new XAttribute("Scale", tp.Skalierung));
			root.Add(new XAttribute("Rotation", tp.Rotation.RadZ.Radian));
			root.Add(new XElement("TrafoCtr",
			                      new XAttribute("Easting", tp.TrafoCtr[0]),
			                      new XAttribute("Northing", tp.TrafoCtr[1])));
			root.Add(new XAttribute("IsInverted", tp.IsInverted));
			root.Add(new XAttribute("Redundancy", tp.Redundancy));
			root.Add(new XAttribute("DoScale", tp.DoScale));
			root.Save(path);
		}
		/// <summary>
		/// creates a dialogbox for exporting the transformation parameters
		/// </summary>
		/// <param name="transformationsParameter">the actual transformation parameters</param>
		public static void ExportTp(PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter transformationsParameter)
		{
			// Uses the same extension rule as ImportTp, so a file saved as .xhtp is read back by
			// readTpXml and any other name gets the text layout.
			string path = BrowseSave(Resources.exportTrsfParm, Resources.trsfPrmDlgFilter);

			if (path == string.Empty)
				return;

			if (Path.GetExtension(path) == ".xhtp")
				writeTpXml(transformationsParameter, path);
			else
				paramToString(path, transformationsParameter);
		}
		/// <summary>
		/// Splits the separator-format from settings into separator-char array seperated by double quots
		/// </summary>
		/// <param name="format">the format string from settingsfile xxxx etc.</param>
		/// <returns>separators from settings in char[]</returns>
		public static char[] GetSeparators(string format)
		{
			// Only leading and trailing CR and LF characters are removed. Spaces and any other
			// characters count as separators.
			format = format.Trim("\r\n".ToCharArray());
			// Always yields eight separators: index 0 follows the source name, 1 and 2 sit between
			// source coordinates, 3 sits between source and target, 4 to 6 serve the target, and 7
			// follows the target Z.
			switch (format.Length)
			{
				case 0:
					// An empty format yields eight spaces.
					return (new string(' ', 8)).ToCharArray();
				case 1:
					return (new string(format[0], 8)).ToCharArray();
				case 2:
					// With two characters, the first separates fields within each point and the
					// second ends each point; ";," gives ; ; ; , ; ; ; ,.
					return new char[8] { format[0], format[0], format[0], format[1], format[0], format[0], format[0], format[1] };
				case 3:
					// With three characters, "abc" gives a a a b a a a c, so the target point gets
					// its own closing separator.
					return new char[8] { format[0], format[0], format[0], format[1], format[0], format[0], format[0], format[2] };
				case 4:
				case 5:
				case 6:
					// Four to six characters use only the first four. "=;|#" gives = ; ; | = ; ;
					// #, and a fifth or sixth character is ignored.
					return new char[8] { format[0], format[1], format[1], format[2], format[0], format[1], format[1], format[3] };
				case 7:
					// Seven characters are used in order, with a space added as the eighth.
					return (format + " ").ToCharArray();
				default:
					// With eight or more characters, the first eight are used in order.
					return format.Substring(0, 8).ToCharArray();
			}

		}
		/// <summary>
		/// Create a protocol file  about all relevant data on the transformation
		/// </summary>
		/// <param name="filepath">path of protocol file</param>
		/// <param name="tp">transformation parameters</param>
		/// <param name="anzObj">number of transformed objects</param>
		public static void Protokoll(string filepath, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.TransformationsParameter tp, IEnumerable<PointPair> selPoints, int anzObj, IEnumerable<TransformationError> errors, IEnumerable<TransformableObject> transformedObjects)
		{
			// Report lines are collected in memory first, and the error list is written straight
			// after them.
			List<string> content = new List<string>();
			//Added Civil-Info if found
			if (ApplicationExtensions.AvailableWorkloads.HasFlag(AutoCADWorkloads.Civil))
			{
				string cmp = LandXMLSettingsProvider.Company;
				if (!string.IsNullOrWhiteSpace(cmp))
					content.Add(cmp);
				string cmpUrl = LandXMLSettingsProvider.CompanyUrl;
				if (!string.IsNullOrWhiteSpace(cmpUrl))
					content.Add(cmpUrl);
				string creator = LandXMLSettingsProvider.Creator;
				if (!string.IsNullOrWhiteSpace(creator))
					content.Add(creator);
				string emailAdr = LandXMLSettingsProvider.EmailAdress;
				if (!string.IsNullOrWhiteSpace(emailAdr))
					content.Add(emailAdr);
				// The rule under the header is added only if at least one of the four values was
				// written.
				if (!string.IsNullOrWhiteSpace(cmp) ||
				    !string.IsNullOrWhiteSpace(cmpUrl) ||
				    !string.IsNullOrWhiteSpace(creator) ||
				    !string.IsNullOrWhiteSpace(emailAdr))
				{
					content.Add("");
					content.Add(new string('_', 140));
					content.Add("");
				}
			}
			content.Add("Helmert " + Resources.Trsfprot);
			content.Add("");
			// Blocks on a modal input box for a transformation name. If the user cancels, the name
			// is empty and the report is still written.
			content.Add("Transformation:  " + Microsoft.VisualBasic.Interaction.InputBox(Resources.trsfName));
			content.Add("");
			// Uses the current culture, unlike the other values, which are formatted with
			// ReportHelper.ReportFormat.
			content.Add(DateTime.Now.ToString());		// no IFormatProvider here
			content.Add("");
			content.Add(new string('_', 140));
			content.Add("");
			content.Add(Resources.trsfParm);
			content.Add("");
			content.Add("");
			content.Add(Resources.quellEasting + tp.SrcPt[0].ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.quellNorthing + tp.SrcPt[1].ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.zielEasting + tp.TgtPt[0].ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.zielNorthing + tp.TgtPt[1].ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.tx + tp.Translation[0].ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.ty + tp.Translation[1].ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.t + tp.Translation.Norm(2).ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.phiArc + tp.Rotation.RadZ.Radian.ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.phiGrd + tp.Rotation.RadZ.Degree.ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.phiGon + tp.Rotation.RadZ.Grad.ToString("N", ReportHelper.ReportFormat));
			content.Add(Resources.maßstab + tp.Skalierung.ToString("N", ReportHelper.ReportFormat));
			content.Add("");
			content.Add(new string('_', 140));
			content.Add("");
			content.Add(Resources.pointPairs);
			content.Add("");
			content.Add(Resources.reportPointpairHeading);

			// Each pair adds a dashed rule, its source line, a residual line and its target line.
			// The X, Y, Z and D residuals are computed from the given parameters.
			foreach (PointPair pP in selPoints)
			{
				content.Add(new string('-', 140));
				content.Add(pP.Source.ToReport(ReportHelper.ReportFormat));
				string vX = pP.RestklaffungX(tp).ToString("N", ReportHelper.ReportFormat);
				string vY = pP.RestklaffungY(tp).ToString("N", ReportHelper.ReportFormat);
				string vZ = pP.RestklaffungZ(tp).ToString("N", ReportHelper.ReportFormat);
				string vD = pP.RestklaffungD(tp).ToString("N", ReportHelper.ReportFormat);
				// Left-padding to 16 characters right-aligns each residual; "0.01" becomes twelve
				// spaces plus "0.01". Longer values are not cut. The fixed 68-space indent puts
				// the four columns at the same place on every residual line.
				while (vX.Length < 16) { vX = " " + vX; }
				while (vY.Length < 16) { vY = " " + vY; }
				while (vZ.Length < 16) { vZ = " " + vZ; }
				while (vD.Length < 16) { vD = " " + vD; }
				content.Add((new string(' ', 68)) + vX + " " + vY + " " + vZ + " " + vD);
				content.Add(pP.Target.ToReport(ReportHelper.ReportFormat));
			}
			content.Add(new string('_', 140));
			content.Add("");

			//Information about all transformed objects
			content.Add(Resources.trsfObjects);
			content.Add("");
			
            // The object reports are built while a transaction on the working database is open,
            // and it is committed after every object is listed.
            using (var tr = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                foreach (TransformableObject tObj in transformedObjects)
                {
                    content.Add(tObj.ToReport(ReportHelper.ReportFormat));
                }
                tr.Commit();

            }
            

			// Creates or overwrites the file and writes the collected lines, then the error
			// section.
			StreamWriter sw = new StreamWriter(filepath);
			foreach (string nd in content)
			{
				sw.WriteLine(nd);
			}

			sw.WriteLine(new string('_', 140));
			sw.WriteLine();
			sw.WriteLine("Transformation-Errors:");
			sw.WriteLine();
			// Only each error's message is written; an empty error sequence leaves the heading
			// with nothing below it.
			foreach (TransformationError error in errors)
			{
				sw.WriteLine(error.ErrorMessage);
			}

			// Closing flushes the buffered text; until then the report may not be fully on disk.
			sw.Close();

		}

	}
}
