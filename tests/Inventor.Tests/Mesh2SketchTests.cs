using Inventor.Stub;
using Mesh2Sketch.Helper.Inv;
using Mesh2Sketch.Helper.Inv.Commands;
using Mesh2Sketch.Helper.Inv.ViewModels;
using System;
using System.IO;
using System.Linq;
using Xunit;
using Settings = Mesh2Sketch.Helper.Inv.Properties.Settings;

namespace Inventor.Tests
{
	/// <summary>
	/// 012 Mesh2Sketch on the stand-in: a 4 cm box mesh in a part, a work plane through it.
	/// </summary>
	public class Mesh2SketchTests
	{
		[Fact]
		public void CreatePointsByCountOnAnXzPlaneMakesAPointWhereEachGridLineMeetsTheMeshWithinThePlane()
		{
			var addIn = StandIn.Activate<StandardAddInServer>(out var application);
			// Activation alone registers no create-points button here, which is why CreatePoints
			// creates it before executing it.
			Assert.DoesNotContain(((StubCommandManager)application.CommandManager).ControlDefinitions.Items, d => d.InternalName == "UICADsysMesh2SketchCreatePoints");
			var part = Part(application, out var mesh);
			// plane y = 1.5, sketch x along model X, sketch y along model Z; it ends at x = 3.5, short of the box's far side
			var plane = Plane(part, "Cut", 0, 1.5, 0, new StubPoint(1, 0, 0), 3.5);
			// Count lines start at the plane's lower edge, spaced by extent / count, and the upper
			// edge gets no line: sketch x spans -1..3.5, so (4.5 / 3 = 1.5) gives -1, 0.5, 2, and
			// sketch y spans -1..5, so 6 / 3 = 2 gives -1, 1, 3.
			SetGrid("Count", horizontal: true, vertical: true, countHor: 3, countVer: 3);

			CreatePoints(addIn, application, mesh, plane);

			// lines at y = -1, 1, 3 (hits at x = 4 lie outside the plane) and at x = -1, 0.5, 2
			var sketches = (StubPlanarSketches)part.ComponentDefinition.Sketches;
			Assert.Equal(new[] { "Mesh2SketchPoints_Cut" }, sketches.Items.Select(s => s.Name));
			// Sketch x is model X and sketch y is model Z, so lines y = 1 and 3 meet only the box
			// side x = 0, and lines x = 0.5 and 2 meet the bottom and top z = 0 and 4; the lines
			// at -1 miss the box.
			Assert.Equal(new[] { "0 1", "0 3", "0.5 0", "0.5 4", "2 0", "2 4" }, Points(sketches.Items[0]));
			// Only sketch points come out; no work points are added.
			Assert.Empty((StubWorkPoints)part.ComponentDefinition.WorkPoints);
			Deactivate(addIn);
		}

		[Fact]
		public void CreatePointsByOffsetOnAYzPlaneSpacesTheLinesInCmAndKeepsTheHelpSketchWhenSet()
		{
			var addIn = StandIn.Activate<StandardAddInServer>(out var application);
			var part = Part(application, out var mesh);
			var plane = Plane(part, "Side", 1.5, 0, 0, new StubPoint(0, 1, 0), 5);
			// The 1.5 offset is in cm, with horizontal lines only.
			SetGrid("Offset", horizontal: true, vertical: false, offsetHor: 1.5);
			addIn.ApplSettings.DeleteHelpSketch = false;

			CreatePoints(addIn, application, mesh, plane);

			// lines at y = -1, 0.5, 2, 3.5 (< -1 + 6) meet the box's sides y = 0 and y = 4
			var sketches = ((StubPlanarSketches)part.ComponentDefinition.Sketches).Items;
			// Sketch1 is the help sketch holding the grid lines; with the default setting it is
			// gone, as the first test's single sketch shows.
			Assert.Equal(new[] { "Sketch1", "Mesh2SketchPoints_Side" }, sketches.Select(s => s.Name));
			Assert.False(sketches[0].Visible);
			// One line for each of the four horizontal offsets.
			Assert.Equal(4, ((StubSketchLines)sketches[0].SketchLines).Lines.Count);
			Assert.Equal(new[] { "0 0.5", "0 2", "0 3.5", "4 0.5", "4 2", "4 3.5" }, Points(sketches[1]));
			Deactivate(addIn);
		}

		[Fact]
		public void OptionsShowOffsetsInTheDocumentUnitAndTheAddInSettingsRoundTripAsJson()
		{
			var addIn = StandIn.Activate<StandardAddInServer>(out var application);
			var part = Part(application, out _);
			((StubUnitsOfMeasure)part.UnitsOfMeasure).LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
			SetGrid("Offset", horizontal: true, vertical: true, offsetHor: 1.5);

			var viewModel = new OptionsViewModel(addIn);
			Assert.Equal("mm", viewModel.Unit);
			Assert.Equal(OptionsViewModel.GridTypeEnum.Offset, viewModel.ByCountOrOffset);
			// The stored 1.5 cm is shown in the document's unit, so 15 mm.
			Assert.Equal(15, viewModel.OffsetHor, 9);
			// what OptionsCommand stores after OK
			Assert.Equal(2.54, viewModel.getValueInCm(25.4), 9);
			// An unknown mode string falls back to Count.
			Settings.Default.ByCountOrOffset = "neither";
			Assert.Equal(OptionsViewModel.GridTypeEnum.Count, new OptionsViewModel(addIn).ByCountOrOffset);

			addIn.ApplSettings.DeleteHelpSketch = false;
			addIn.Deactivate();
			// Deactivate writes the add-in settings as JSON to AddInName.config in the add-in
			// directory.
			Assert.Contains("\"DeleteHelpSketch\": false", File.ReadAllText(SettingsFile(addIn)));
			var again = StandIn.Activate<StandardAddInServer>(out _);
			Assert.False(again.ApplSettings.DeleteHelpSketch);
			Deactivate(again);

			// the same server loaded again makes its icon anew
			addIn.Activate(new StubApplicationAddInSite(application), false);
			Assert.NotNull(addIn.AppIcon.ToBitmap());
			Deactivate(addIn);
		}

		private static string SettingsFile(StandardAddInServer addIn) => Path.Combine(addIn.AddInDirectory, addIn.AddInName + ".config");

		/// <summary>
		/// Deactivate saves the add-in's settings; the next test starts without them.
		/// </summary>
		private static void Deactivate(StandardAddInServer addIn)
		{
			addIn.Deactivate();
			File.Delete(SettingsFile(addIn));
		}

		private static void CreatePoints(StandardAddInServer addIn, StubApplication application, StubMeshFeature mesh, StubWorkPlane plane)
		{
			// as Activate does with a licence
			new CreatePointsCommand(addIn).CreateButton("Create points", "UICADsysMesh2SketchCreatePoints", CommandTypesEnum.kFilePropertyEditCmdType,
				addIn.AddInGuid.ToString(), "", "", null, ButtonDisplayEnum.kDisplayTextInLearningMode);
			application.Button("UICADsysMesh2SketchCreatePoints").Execute();
			var commands = (StubCommandManager)application.CommandManager;
			// Picking the plane before the mesh is refused; the mesh must come first.
			Assert.False(commands.Pick(plane));
			Assert.True(commands.Pick(mesh));
			Assert.True(commands.Pick(plane));
			// After both picks the interaction has ended.
			Assert.DoesNotContain(commands.Interactions, i => i.IsRunning);
		}

		/// <summary>
		/// Every grid value is written, defaulting to 1, so none is left over from an earlier test.
		/// </summary>
		private static void SetGrid(string mode, bool horizontal, bool vertical, int countHor = 1, int countVer = 1, double offsetHor = 1, double offsetVer = 1)
		{
			var settings = Settings.Default;
			settings.ByCountOrOffset = mode;
			settings.HorizontalGrid = horizontal;
			settings.VerticalGrid = vertical;
			settings.CountHor = countHor;
			settings.CountVer = countVer;
			settings.OffsetHor = offsetHor;
			settings.OffsetVer = offsetVer;
		}

		/// <summary>
		/// An open part with a box mesh from (0,0,0) to (4,4,4), each side two triangles.
		/// </summary>
		private static StubPartDocument Part(StubApplication application, out StubMeshFeature mesh)
		{
			var part = new StubPartDocument(application, Path.Combine(Path.GetTempPath(), "Mesh2Sketch.ipt"));
			((StubDocuments)application.Documents).Add(part);
			var definition = (StubPartComponentDefinition)part.ComponentDefinition;
			var set = new StubMeshFeatureSet(definition, "Mesh Feature Set1");
			definition.MeshFeatureSets.Add(set);
			// Bits 0, 1 and 2 of the index pick x, y and z as 0 or 4; for example i = 5 gives (4,
			// 0, 4).
			Func<int, double[]> corner = i => new double[] { (i & 1) * 4, (i >> 1 & 1) * 4, (i >> 2 & 1) * 4 };
			// Each side lists four corner indices in loop order.
			var sides = new[] { new[] { 0, 1, 3, 2 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 3, 7, 6 }, new[] { 0, 2, 6, 4 }, new[] { 1, 3, 7, 5 } };
			// Each quad becomes the triangles (q0, q1, q2) and (q0, q2, q3), and each triangle is
			// flattened into nine coordinates.
			mesh = set.Add(sides.SelectMany(q => new[] { new[] { q[0], q[1], q[2] }, new[] { q[0], q[2], q[3] } })
				.Select(t => t.SelectMany(corner).ToArray()));
			return part;
		}

		/// <summary>
		/// A work plane through the origin given, sketch y along model Z, from (-1, -1) to (maxX, 5).
		/// </summary>
		private static StubWorkPlane Plane(StubPartDocument part, string name, double x, double y, double z, StubPoint xAxis, double maxX)
		{
			var plane = new StubWorkPlane(name, new StubPoint(x, y, z), xAxis, new StubPoint(0, 0, 1), new StubPoint2d(-1, -1), new StubPoint2d(maxX, 5));
			((StubPartComponentDefinition)part.ComponentDefinition).WorkPlanes.Add(plane);
			return plane;
		}

		private static string[] Points(StubPlanarSketch sketch)
		{
			// Rounding hides floating noise, and sorting makes the result independent of the order
			// the points were created in.
			return sketch.SketchPoints.Select(p => $"{Math.Round(p.X, 6)} {Math.Round(p.Y, 6)}").OrderBy(s => s).ToArray();
		}
	}
}
