/*
 * Checks transforming AutoCAD and Civil 3D objects by parameters solved from point pairs.
 * Parameters() builds four pairs from the known plane similarity in Similar, solves a 2D Helmert
 * with CalculateHelmertTp, and checks that the fit is exact. The entity tests pass the parameters'
 * matrix to each TransformableObject and compare the moved points with Similar applied to the
 * original points. Other tests cover entering a Cogo point by name through queued editor answers,
 * the report number format, and the single-pair case.
 */
using System;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Helmert.Civil;
using Helmert.Data;
using Helmert.Data.Points;
using Helmert.Data.TransformableObjects;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using Xunit;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;

namespace Helmert.Tests
{
  // One class: the tests share the stand-in's current drawing.
  public class TransformTests
  {
    static readonly Document Doc = Application.DocumentManager.MdiActiveDocument;
    /// <summary>
    /// Phi is 30° and S is 1.5. For example, the arc's radius 5 becomes 7.5, and its start angle 0
    /// becomes Phi.
    /// </summary>
    const double Phi = Math.PI / 6, S = 1.5;

    // The known similarity in the plane; heights stay.
    static Point3d Similar(Point3d p) => new Point3d(100 + S * (Math.Cos(Phi) * p.X - Math.Sin(Phi) * p.Y), 50 + S * (Math.Sin(Phi) * p.X + Math.Cos(Phi) * p.Y), p.Z);

    static PointPair[] Pairs(params Point3d[] sources)
      => sources.Select(p => new PointPair(new EnteredPoint(p, "s", false), new EnteredPoint(Similar(p), "t", false))).ToArray();

    static void Near(Point3d expected, Point3d actual) => Assert.True(expected.DistanceTo(actual) < 1e-8, expected + " <> " + actual);

    static TransformationsParameter Parameters()
    {
      var pairs = Pairs(new Point3d(0, 0, 0), new Point3d(100, 0, 0), new Point3d(100, 80, 0), new Point3d(10, 60, 0));
      // Four exact pairs give 8 observations for the 4 plane unknowns, so every pair's residual
      // can fall under 1e-9.
      var tp = pairs.CalculateHelmertTp(Dimensions.D2, true);
      // For 2D, the solved parameters report ScaleUniformly false, and Transform passes that flag
      // on.
      Assert.True(tp.IsValid && !tp.ScaleUniformly);
      Assert.All(pairs, pp => Assert.True(pp.RestklaffungD(tp) < 1e-9));
      return tp;
    }

    /// <summary>
    /// Model space is reopened for write on each call, inside whichever transaction the caller
    /// holds.
    /// </summary>
    static BlockTableRecord ModelSpace(Transaction tr)
      => (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(Doc.Database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

    static ITransformationResult Transform(TransformableObject transformable, TransformationsParameter tp)
      => transformable.Transform(Doc, tp.GetTransformationMatrix(), tp.Dimension, tp.ScaleUniformly, CultureInfo.InvariantCulture);

    [Fact]
    public void Entities_move_by_the_matrix_and_keep_their_height_in_2D()
    {
      var tp = Parameters();
      const double z = 5;
      using (var tr = Doc.Database.TransactionManager.StartTransaction())
      {
        var blockTable = (BlockTable)tr.GetObject(Doc.Database.BlockTableId, OpenMode.ForWrite);
        // The block gets a line so that the BlockReference below refers to a definition with
        // content.
        var block = new BlockTableRecord { Name = "Mark" };
        blockTable.Add(block);
        block.AppendEntity(new Line(new Point3d(-1, 0, 0), new Point3d(1, 0, 0)));
        // The line's ends lie at heights 5 and 9. Similar keeps Z, so the 2D transform must leave
        // each height as it was.
        var line = new Line(new Point3d(10, 10, z), new Point3d(20, 15, z + 4));
        var arc = new Arc(new Point3d(30, 20, z), Vector3d.ZAxis, 5, 0, Math.PI / 2);
        var circle = new Circle(new Point3d(40, 20, z), Vector3d.ZAxis, 3);
        var insert = new BlockReference(new Point3d(50, 30, z), block.ObjectId);
        var text = new MText { Location = new Point3d(60, 30, z), Contents = "Text" };
        var dimension = new AlignedDimension { XLine1Point = new Point3d(10, 40, z), XLine2Point = new Point3d(30, 40, z), DimLinePoint = new Point3d(20, 45, z) };
        var xline = new Xline { BasePoint = new Point3d(0, 70, z), UnitDir = Vector3d.XAxis };
        var entities = new Entity[] { line, arc, circle, insert, text, dimension, xline };
        foreach (var entity in entities)
          ModelSpace(tr).AppendEntity(entity);

        foreach (var entity in entities)
          Assert.IsAssignableFrom<TransformableObject>(Transform(TransformableObject.GetTransformable(entity), tp));

        Near(Similar(new Point3d(10, 10, z)), line.StartPoint);
        Near(Similar(new Point3d(20, 15, z + 4)), line.EndPoint);
        Near(Similar(new Point3d(30, 20, z)), arc.Center);
        Assert.Equal(7.5, arc.Radius, 9);
        // Start angle 0 rotated by Phi gives Phi.
        Assert.Equal(Phi, arc.StartAngle, 9);
        Near(Similar(new Point3d(40, 20, z)), circle.Center);
        Near(Similar(new Point3d(50, 30, z)), insert.Position);
        Near(Similar(new Point3d(60, 30, z)), text.Location);
        Near(Similar(new Point3d(10, 40, z)), dimension.XLine1Point);
        Near(Similar(new Point3d(20, 45, z)), dimension.DimLinePoint);
        Near(Similar(new Point3d(0, 70, z)), xline.BasePoint);
        tr.Commit();
      }
    }

    [Fact]
    public void Cogo_point_and_label_move_too()
    {
      var tp = Parameters();
      // The point is created through the Civil document's collection, then edited in the
      // transaction below.
      var cogoId = CivilApplication.ActiveDocument.CogoPoints.Add(new Point3d(10, 20, 7), true);
      using (var tr = Doc.Database.TransactionManager.StartTransaction())
      {
        var cogo = (CogoPoint)tr.GetObject(cogoId, OpenMode.ForWrite);
        var label = new NoteLabel(new Point3d(10, 20, 7), new Point3d(15, 25, 7));
        ModelSpace(tr).AppendEntity(label);

        // The Civil factory picks TransformableCogoPoint for a CogoPoint; the same factory handles
        // the note label.
        Assert.IsType<TransformableCogoPoint>(TransformableCivilObject.GetTransformable(cogo));
        foreach (var entity in new Entity[] { cogo, label })
          Assert.IsAssignableFrom<TransformableObject>(Transform(TransformableCivilObject.GetTransformable(entity), tp));

        Near(Similar(new Point3d(10, 20, 7)), cogo.Location);
        // Both label points move by the same similarity as the point they annotate.
        Near(Similar(new Point3d(10, 20, 7)), label.StartPoint);
        Near(Similar(new Point3d(15, 25, 7)), label.EndPoint);
        tr.Commit();
      }
    }

    [Fact]
    public void Cogo_point_entered_by_name_after_a_wrong_one()
    {
      var cogoId = CivilApplication.ActiveDocument.CogoPoints.Add(new Point3d(1, 2, 3), true);
      uint number;
      using (var tr = Doc.Database.TransactionManager.StartTransaction())
      {
        var cogo = (CogoPoint)tr.GetObject(cogoId, OpenMode.ForWrite);
        // The name is committed before prompting, so the lookup by "Mast" can find the point. The
        // number is kept to check what the result reports as the point's name.
        cogo.PointName = "Mast";
        number = cogo.PointNumber;
        tr.Commit();
      }
      var byName = new EnterCogoByName();
      byName.AvailableKeywords.Add(new EnterPointKeyword("Cogo"));
      // The answers are used in order: "nothing" matches no point and is asked again, "Mast"
      // matches, and the keyword answer is left for the second prompt.
      Doc.Editor.Answers.Enqueue(new PromptResult(PromptStatus.OK, "nothing"));
      Doc.Editor.Answers.Enqueue(new PromptResult(PromptStatus.OK, "Mast"));
      Doc.Editor.Answers.Enqueue(new PromptResult(PromptStatus.Keyword, "Cogo"));

      var point = Assert.IsType<PointResult>(byName.PromptPoint(Doc, 1, false)).EnteredPoint;
      Near(new Point3d(1, 2, 3), point.Location);
      // The entered point is named by its point number, not by "Mast".
      Assert.Equal(number.ToString(), point.Name);
      Assert.Equal("Cogo", Assert.IsType<KeywordResult>(byName.PromptPoint(Doc, 1, false)).Keyword.KeywordString);
    }

    [Fact]
    public void Report_format_leaves_the_current_culture_as_it_was()
    {
      var digits = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalDigits;
      // The returned culture carries three more decimal digits.
      Assert.Equal(digits + 3, TransformableObject<Line>.GetReportFormat(digits + 3).NumberFormat.NumberDecimalDigits);
      // CurrentUICulture keeps its own digit count, so the format is built on a separate culture
      // object.
      Assert.Equal(digits, CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalDigits);
    }

    [Fact]
    public void One_pair_gives_invalid_parameters()
    {
      // One pair gives 2 observations for 4 unknowns. The redundancy comes out as 0 and the
      // parameters are invalid.
      var tp = Pairs(new Point3d(1, 1, 0)).CalculateHelmertTp(Dimensions.D2, true);
      Assert.False(tp.IsValid);
      Assert.Equal(0u, tp.Redundancy);
    }
  }
}
