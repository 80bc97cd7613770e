/*
 * Projects a mesh feature onto a chosen work plane as sketch points by casting a grid of rays
 * across the plane and keeping the places where they cross the mesh. The user picks a mesh feature
 * and then a work plane. Once both are held, the selection handler runs Make, which exports the
 * part to a temporary STL file, reads it back as a g3 mesh, builds grid rays from a hidden help
 * sketch on the plane, intersects them with the mesh through an AABB tree, and projects each hit
 * inside the plane's extent into a sketch named after the plane. The mesh, the plane and the help
 * sketch are shared through fields set along this path, so CreateSketchLines must run before
 * CreateRay, Inside and CreatePoints. Under an evaluation license, a counter stored in a document
 * property set limits how many points a document receives in total.
 */
using PelsaVel.Framework.UI.WPF.Utilities;
using g3;
using Inventor;
using Mesh2Sketch.Helper.Inv.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mesh2Sketch.Helper.Inv.Actions
{
    partial class ActionCreatePoints
    {


        private SelectEvents _selectEvents;
        /// <summary>
        /// Created on each run to switch the cursor while Make works and to restore it afterwards.
        /// </summary>
        private InteractionEvents _interaction;

        /// <summary>
        /// Key used in TransformSTL to look up the STL translator add-in in ApplicationAddIns.
        /// </summary>
        private const string T_StlTranslatorAddInGuid = "{533E9A98-FC3B-11D4-8E7E-0010B541CD80}";

        private TransientGeometry _tg;
        /// <summary>
        /// The picked mesh and work plane. Both must be set before Make runs, and the plane defines
        /// both the grid area and the target sketch.
        /// </summary>
        private MeshFeature _mesh;
        private WorkPlane _plane;

        /// <summary>
        /// Path of the STL export; TransformSTL writes it, and ImportTransformed reads and then
        /// deletes it.
        /// </summary>
        private string _tempfileName;
        /// <summary>
        /// Hidden sketch on the plane that carries the grid lines and serves as the frame for
        /// converting between sketch space and model space.
        /// </summary>
        private PlanarSketch _helpSketch;

        /// <summary>
        /// Points still allowed in this run under an evaluation license. It starts at 4 and
        /// CreateSketchLines lowers it by the count already stored in the document.
        /// </summary>
        private int _testlicenseCounter;

        /// <summary>
        /// Caches the transient geometry factory used for every point and box created later.
        /// </summary>
        public ActionCreatePoints(StandardAddInServer addIn)
        {
            StandardAddInServer._logger.Info($"Action 'Create points' started");
            _addIn = addIn;
            _tg = _addIn.InventorApplication.TransientGeometry;
            _testlicenseCounter = 4;
        }

        /// <summary>
        /// Starts the two-step pick with a mesh feature; the select handler then asks for a work
        /// plane.
        /// </summary>
        internal void PickAndCreate()
        {
            Pick(Properties.Resources.PickStringMesh, SelectionFilterEnum.kPartMeshFeatureFilter);
        }

        /// <summary>
        /// Handles both pick steps. A mesh selection is stored and immediately starts the plane
        /// pick, and a work plane is stored only when it is not a construction plane.
        /// </summary>
        private void SelectEvents_OnSelect(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Inventor.Point ModelPosition, Inventor.Point2d ViewPosition, Inventor.View View)
        {
            foreach (var entity in JustSelectedEntities)
            {
                var mesh = entity as MeshFeature;
                if (mesh != null)
                {
                    _mesh = mesh;
                    CancelSelection();
                    Pick(Properties.Resources.PickStringPlane, SelectionFilterEnum.kWorkPlaneFilter);
                }

                var plane = entity as WorkPlane;
                if (plane != null && plane.Construction == false)
                {
                    _plane = plane;
                    CancelSelection();
                }
            }

            // Make runs only once both a mesh and a plane are held.
            if (_mesh != null && _plane != null)
            {
                ProgressBar pBar;
                // Five steps, matching the five UpdateProgress calls in Make.
                pBar = _addIn.InventorApplication.CreateProgressBar(false, 5, Properties.Resources.ProgressBarText, false, _addIn.InventorApplication.MainFrameHWND);

                _interaction = _addIn.InventorApplication.CommandManager.CreateInteractionEvents();
                _interaction.SetCursor(CursorTypeEnum.kCursorTypeWindows, 32514);

                StandardAddInServer._logger.Info($"Make called for '{_plane.Name}' and '{_mesh.Parent.Name}'");
                // The finally block restores the cursor, clears the status bar and closes the
                // progress bar even when Make throws.
                try
                {
                    Make(pBar);
                    StandardAddInServer._logger.Info($"Make finished");
                }
                finally
                {
                    _interaction.SetCursor(CursorTypeEnum.kCursorTypeDefault);
                    _addIn.InventorApplication.StatusBarText = "";
                    pBar.Close();
                }
            }
        }

        /// <summary>
        /// Runs the pipeline in order and returns false if the export or the ray creation fails.
        /// The help sketch is deleted at the end only when the setting asks for it and the run got
        /// that far.
        /// </summary>
        private bool Make(ProgressBar progress)
        {
            if (progress != null) { progress.UpdateProgress(); }
            if (!TransformSTL()) { return false; }

            if (progress != null)
            {
                progress.UpdateProgress();
                progress.Message = "Analysieren...";
            }
            // ImportTransformed returns null when the STL file is missing.
            var dmesh = ImportTransformed();

            if (progress != null)
            { 
                progress.UpdateProgress();
                progress.Message = "Schnittpunkte berechnen...";
            }
            var rays = CreateSketchLines();
            if (rays == null) return false;

            if (progress != null)
            {
                progress.UpdateProgress();
                progress.Message = "Punkte darstellen...";
            }
            // Hits are in model coordinates, because CreateRay builds each ray from model-space
            // points.
            var dpoints = Intersection(dmesh, rays);
            if (progress != null) progress.UpdateProgress();
            CreatePoints(dpoints);

            if (_addIn.ApplSettings.DeleteHelpSketch) _helpSketch.Delete();
            return true;
        }

        /// <summary>
        /// Exports through the STL translator add-in to a temporary file and reports whether that
        /// file exists afterwards.
        /// </summary>
        private bool TransformSTL()
        {
            StandardAddInServer._logger.Info("TransformSTL started...");
            TranslatorAddIn oStlTranslator;
            TranslationContext oContext;
            NameValueMap oOptions;
            DataMedium oDataMedium;

            // Looks the translator up by its GUID; if it is missing, the action ends with false.
            dynamic y = _addIn.InventorApplication.ApplicationAddIns[T_StlTranslatorAddInGuid];
            if (y == null) { return false; }

            oStlTranslator = y;
            oContext = _addIn.InventorApplication.TransientObjects.CreateTranslationContext();
            oOptions = _addIn.InventorApplication.TransientObjects.CreateNameValueMap();
            // Export options are passed by name to the translator, and the numeric codes are the
            // translator's own.
            oOptions["ExportUnits"] = 4;
            oOptions["Resolution"] = 2;
            oOptions["AllowMoveMeshNode"] = false;
            oOptions["SurfaceDeviation"] = 60;
            oOptions["NormalDeviation"] = 14;
            oOptions["MaxEdgeLength"] = 100;
            oOptions["AspectRatio"] = 40;
            oOptions["ExportFileStructure"] = 0; // 0=kSingleFileFormat
            oOptions["OutputFileType"] = 0; // 0=kBinaryFormat
            oOptions["ExportColor"] = true;
            oOptions["RemoveInternalFacets"] = true;
            // File-based I/O, so the translator writes to the file name set on the data medium.
            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;
            oDataMedium = _addIn.InventorApplication.TransientObjects.CreateDataMedium();
            if (oDataMedium == null) { StandardAddInServer._logger.Error("dataMedium is null!!!"); return false; }
            // GetTempFileName creates an empty ".tmp" file, and swapping the extension gives the
            // translator a separate ".stl" path to write; the empty file is removed.
            string fileName = Path.GetTempFileName().Replace(".tmp",".stl");
            File.Delete(Path.ChangeExtension(fileName, ".tmp"));
            string tempPath = Path.GetTempPath();
            _tempfileName = Path.Combine(tempPath, fileName);
            oDataMedium.FileName = _tempfileName;
            // Exports the document reached through the mesh feature's parents, not the feature
            // alone.
            oStlTranslator.SaveCopyAs(_mesh.Parent.Parent.Document, oContext, oOptions, oDataMedium);
            // Success is judged only by the file existing, not by its content.
            if (!File.Exists(oDataMedium.FileName))
            {
                StandardAddInServer._logger.Error($"Tempfile {_tempfileName} not created.");
                return false;
            }
            else
            {
                StandardAddInServer._logger.Info($"Tempfile {_tempfileName} created.");
                return true;
            }
        }

        /// <summary>
        /// Reads the STL with g3's reader and deletes the temporary file right away, so each run
        /// needs a fresh export. A missing file yields null.
        /// </summary>
        private DMesh3 ImportTransformed()
        {
            StandardAddInServer._logger.Info("ImportTransformed started...");
            if (File.Exists(_tempfileName))
            {
                DMesh3 dmesh = StandardMeshReader.ReadMesh(_tempfileName);
                StandardAddInServer._logger.Info("mesh transformed");
                File.Delete(_tempfileName);
                StandardAddInServer._logger.Info($"Tempfile {_tempfileName} deleted.");
                return dmesh;
            }
            else
            {
                StandardAddInServer._logger.Error($"Tempfile {_tempfileName} not exists.");
                return null;
            }
        }

        /// <summary>
        /// Builds the grid rays. It reads the plane's extent, checks the evaluation limit, adds the
        /// hidden help sketch, lays out lines in sketch space, and turns each line into a
        /// model-space ray through CreateRay. It returns null to abort the run.
        /// </summary>
        private List<Ray3d> CreateSketchLines()
        {
            List<Ray3d> rays;

            StandardAddInServer._logger.Info("CreateSketchLines started.");
            if (_mesh == null) return null;
            if (_plane == null) return null;

            Point minPoint, maxPoint;
            // The corners are read here but converted only after the help sketch is added, because
            // the conversion needs that sketch.
            _plane.GetSize(out minPoint, out maxPoint);

            Document partDoc = _mesh.Parent.Parent.Document;
            // Sketches and work points are added through a part component definition, so any other
            // document type ends the action with a message.
            if (!(partDoc is PartDocument))
            {
                StandardAddInServer._logger.Error($"Document {partDoc.FullFileName} is not a part document.");
                StandardAddInServer.MsgBox(Properties.Resources.OpenPartDocument, true);
                return null;
            }

            // Example: a stored count of 1 leaves 3 points for this run, while a stored count of 4
            // or more gives a counter of 0 or less and ends the action.
            if (_addIn.IsEvaluationLicense)
            {
                //Read count of processed points
                int i = ReadHiddenIProperty(partDoc);
                StandardAddInServer._logger.Info($"EvaluationLicense is active; already used for {i} points.");
                if (i>0) 
                {
                    StandardAddInServer._logger.Error(string.Format(Properties.Resources.ToManyFilesForEvaluationVersionMultiple, i, 4), Properties.Resources.Name);
                    WindowExtensions.ShowWarning(string.Format(Properties.Resources.ToManyFilesForEvaluationVersionMultiple, i, 4), Properties.Resources.Name);
                }

                _testlicenseCounter = 4-i;
                if ( _testlicenseCounter <= 0)
                {
                    StandardAddInServer._logger.Error($"TestLicenseCounter is: {_testlicenseCounter}. Action aborted.");
                    return null;
                }
            }
            PartComponentDefinition oPartCompDef = ((PartDocument)partDoc).ComponentDefinition;
            _helpSketch = oPartCompDef.Sketches.Add(_plane);
            // Hidden so the grid lines stay out of view. The sketch still exists until Make
            // deletes it, depending on the setting.
            _helpSketch.Visible = false;
            // GetSize gives the corners in model space; the grid is laid out in sketch space.
            Point2d minSketch = _helpSketch.ModelToSketchSpace(minPoint), maxSketch = _helpSketch.ModelToSketchSpace(maxPoint);
            // The Point variables now hold sketch coordinates, and all the grid math below uses
            // their X and Y.
            minPoint = _tg.CreatePoint(minSketch.X, minSketch.Y); maxPoint = _tg.CreatePoint(maxSketch.X, maxSketch.Y);

            StandardAddInServer._logger.Info($"Sketch added: {_helpSketch.Name}.");

            rays = new List<Ray3d>();
            // Count mode splits the extent into equal steps, while offset mode walks a fixed step
            // up from the minimum.
            if (StandardAddInServer.GetStoredGridType() == OptionsViewModel.GridTypeEnum.Count)  //Count based method
            {
                if (Properties.Settings.Default.HorizontalGrid)
                {
                    int countHoriz = Properties.Settings.Default.CountHor;
                    // Example: a height of 100 and CountHor of 4 give a step of 25 and lines at 0,
                    // 25, 50 and 75 above the minimum, so the top edge gets no line. A count of 0
                    // makes the step infinite, and the loop adds no rays.
                    double stepHoriz = (maxPoint.Y - minPoint.Y) / countHoriz;
                    StandardAddInServer._logger.Info($"Creating rays for verticaly grid. Method: Count: {countHoriz} StepVer: {stepHoriz} ");
                    double offset = 0;
                    for (int i = 0; i < countHoriz; i++)
                    {
                        // Each horizontal line runs from the minimum X to the maximum X at a fixed
                        // Y.
                        Point2d ps = _tg.CreatePoint2d(minPoint.X, minPoint.Y + offset);
                        Point2d pe = _tg.CreatePoint2d(maxPoint.X, minPoint.Y + offset);
                        rays.Add(CreateRay(ps, pe));
                        offset += stepHoriz;
                    }
                }
                if (Properties.Settings.Default.VerticalGrid)
                {
                    int countVert = Properties.Settings.Default.CountVer;
                    // Same split across X; each line runs from the minimum Y to the maximum Y at a
                    // fixed X.
                    double stepVert = (maxPoint.X - minPoint.X) / countVert;
                    StandardAddInServer._logger.Info($"Creating rays for horizontal grid. Method: Count: {countVert} StepVer: {stepVert} ");
                    double offset = 0;
                    for (int i = 0; i < countVert; i++)
                    {
                        Point2d ps = _tg.CreatePoint2d(minPoint.X + offset, minPoint.Y);
                        Point2d pe = _tg.CreatePoint2d(minPoint.X + offset, maxPoint.Y);
                        rays.Add(CreateRay(ps, pe));
                        offset += stepVert;
                    }
                }
            }
            else
            {

                if (Properties.Settings.Default.HorizontalGrid)
                {
                    double stepHoriz = Properties.Settings.Default.OffsetHor;
                    double maxHoriz = maxPoint.Y - minPoint.Y;
                    StandardAddInServer._logger.Info($"Creating rays for verticaly grid. Method: Offset: {stepHoriz} MaxVer: {maxHoriz} ");
                    // Example: a height of 100 and OffsetHor of 30 give lines at 0, 30, 60 and 90.
                    // The loop stops before the full extent, so the top edge gets no line.
                    for (double i = 0; i < maxHoriz; i += stepHoriz)
                    {
                        Point2d ps = _tg.CreatePoint2d(minPoint.X, minPoint.Y + i);
                        Point2d pe = _tg.CreatePoint2d(maxPoint.X, minPoint.Y + i);
                        rays.Add(CreateRay(ps, pe));
                    }
                }

                if (Properties.Settings.Default.VerticalGrid)
                {
                    double stepVert = Properties.Settings.Default.OffsetVer;
                    double maxVert = maxPoint.X - minPoint.X;
                    StandardAddInServer._logger.Info($"Creating rays for horizontal grid. Method: Offset: {stepVert} MaxVer: {maxVert} ");
                    // Same fixed-step walk across X for the vertical lines.
                    for (double i = 0; i < maxVert; i += stepVert)
                    {
                        Point2d ps = _tg.CreatePoint2d(minPoint.X + i, minPoint.Y);
                        Point2d pe = _tg.CreatePoint2d(minPoint.X + i, maxPoint.Y);
                        rays.Add(CreateRay(ps, pe));
                    }
                }
            }
            // The list is empty when neither grid direction is enabled, and Make then continues
            // with no hits.
            return rays;
        }

        /// <summary>
        /// Converts a sketch-space segment into a model-space ray that starts at ps and points
        /// toward pe, and also draws the segment into the help sketch.
        /// </summary>
        private Ray3d CreateRay(Point2d ps, Point2d pe)
        {
            Ray3d ray;
            Point psModel = _helpSketch.SketchToModelSpace(ps);
            Point peModel = _helpSketch.SketchToModelSpace(pe);

            // The ray runs on past pe but never behind ps, so hits beyond the segment can come
            // back. CreatePoints drops any hit that falls outside the plane's box.
            ray = new Ray3d(
                new Vector3d(psModel.X, psModel.Y, psModel.Z),
                new Vector3d(peModel.X - psModel.X, peModel.Y - psModel.Y, peModel.Z - psModel.Z),
                false);
            _helpSketch.SketchLines.AddByTwoPoints(ps, pe);
            return ray;
        }

        /// <summary>
        /// Builds the AABB tree once and reuses it for every ray, collecting all hits in ray order.
        /// </summary>
        private List<Vector3d> Intersection(DMesh3 dmesh, List<Ray3d> rays)
        {
            DMeshAABBTree3 spatial = new DMeshAABBTree3(dmesh);
            spatial.Build();
            List<Vector3d> finalIntrPoints = new List<Vector3d>();
            foreach (var r in rays)
            {
                List<Vector3d> intrPoints = IntersectRay(spatial, r, dmesh);
                if (intrPoints != null) finalIntrPoints.AddRange(intrPoints);
            }
            return finalIntrPoints;
        }
        /// <summary>
        /// Returns null when the ray hits nothing, so the caller adds only non-empty lists.
        /// </summary>
        private List<Vector3d> IntersectRay(DMeshAABBTree3 spatial, Ray3d ray, DMesh3 mesh)
        {
            if (spatial == null) return null;
            if (mesh == null) return null;

            List<int> hit_tris = new List<int>();
            if (spatial.FindAllHitTriangles(ray, hit_tris) == 0) return null;

            List<Vector3d> listpoints = null;
            // InvalidID entries are skipped, and each remaining triangle gives one point at the
            // ray parameter where the ray meets it.
            foreach (var tid in hit_tris.Where(i => i != DMesh3.InvalidID))
            {
                var ti = MeshQueries.TriangleIntersection(mesh, tid, ray);

                Vector3d pt = ray.PointAt(ti.RayParameter);
                if (listpoints == null) listpoints = new List<Vector3d>();
                listpoints.Add(pt);
            }
            return listpoints;
        }

        /// <summary>
        /// Reuses the sketch named after the plane if it exists, so repeated runs on the same plane
        /// add to one sketch.
        /// </summary>
        private void CreatePoints(List<Vector3d> dpoints)
        {
            if (_mesh == null) return;
            if (_plane == null) return;
            if (dpoints == null || dpoints.Count == 0) return;

            StandardAddInServer._logger.Info("Create points...");

            Document partDoc = _mesh.Parent.Parent.Document;
            PartComponentDefinition oPartCompDef = ((PartDocument)partDoc).ComponentDefinition;

            string sketchName = $"Mesh2SketchPoints_{_plane.Name}";
            var skPoints = oPartCompDef.Sketches.Cast<PlanarSketch>().Where(s => s.Name == sketchName).FirstOrDefault();
            if (skPoints == null)
            {
                skPoints = oPartCompDef.Sketches.Add(_plane);
                skPoints.Name = sketchName;
            }

            int count = 0;

            foreach (var item in dpoints)
            {
                Point ipoint = _tg.CreatePoint(item.x, item.y, item.z);
                // Keeps only points whose projection falls inside the plane's extent box.
                if (Inside(ipoint))
                {
                    // Under an evaluation license, reaching the allowance shows a warning and
                    // stops the loop; points already placed stay.
                    if (_addIn.IsEvaluationLicense && count >= _testlicenseCounter)
                    {
                        WindowExtensions.ShowWarning(string.Format(Properties.Resources.ToManyFilesForEvaluationVersion, _testlicenseCounter), Properties.Resources.Name);
                        break;
                    }
                    // Each point is placed as a fixed work point, projected into the target
                    // sketch, and then deleted, leaving only the sketch point. A failed projection
                    // is ignored but still counts.
                    var p3ds = oPartCompDef.WorkPoints.AddFixed(ipoint, false);

                    try
                    { skPoints.AddByProjectingEntity(p3ds); }
                    catch { }
                    p3ds.Delete(false);

                    count++;
                }
            }

            if (_addIn.IsEvaluationLicense)
            {
                // Adds this run's count to the stored total, which ReadHiddenIProperty reads on
                // the next run.
                CreateHiddenIProperty(partDoc, count);
            }

        }

        /// <summary>
        /// Create a hidden iproperty to store variable counter (Count of created points)
        /// </summary>
        /// <param name="doc">Document where iproperty will be created</param>
        /// <param name="i">Value which will be added to the existing value</param>
        private void CreateHiddenIProperty(Document doc, int i)
        {
            StandardAddInServer._logger.Info($"CreateHidden for evaluation license started...");
            PropertySet propertySet;
            // The property set is named after the add-in. A failed lookup is taken to mean the set
            // is missing, and the set is created.
            try { propertySet = doc.PropertySets[_addIn.AddInName]; }
            catch { propertySet = doc.PropertySets.Add(_addIn.AddInName); }

            Property p;

            // A missing counter lands in the catch, which adds a new property that holds only this
            // run's value.
            try
            {
                p = propertySet[_addIn.AddInName + "_Testlic_Counter"];
                i = int.Parse(p.Value) + i;
                p.Value = i.ToString();
            }
            catch
            {
                p = propertySet.Add(i.ToString(), _addIn.AddInName + "_Testlic_Counter");
            }
        }

        /// <summary>
        /// Read the hidden iproperty variable counter
        /// </summary>
        /// <param name="doc">Document where iproperies are stored</param>
        /// <returns>Value of iproperty</returns>
        private int ReadHiddenIProperty(Document doc)
        {
            StandardAddInServer._logger.Info($"ReadHidden for evaluation license started...");
            PropertySet propertySet;
            // Any failure to find the set or to parse the value reads as 0, which leaves the full
            // allowance.
            try { propertySet = doc.PropertySets[_addIn.AddInName]; }
            catch { return 0; }

            try
            {
                Property p = propertySet[_addIn.AddInName + "_Testlic_Counter"];
                return int.Parse(p.Value);
            }
            catch { return 0; }
        }

        /// <summary>
        /// Tests a model point against the plane's extent in the help sketch's 2D frame. The
        /// corners are re-read and converted on every call, once per candidate point.
        /// </summary>
        private bool Inside(Point point)
        {

            Point2d testp = _helpSketch.ModelToSketchSpace(point);

            Point minPoint;
            Point maxPoint;
            _plane.GetSize(out minPoint, out maxPoint);

            Box2d b2d = _tg.CreateBox2d();
            b2d.MinPoint = _helpSketch.ModelToSketchSpace(minPoint);
            b2d.MaxPoint = _helpSketch.ModelToSketchSpace(maxPoint);

            return b2d.Contains(testp);
        }
    }
}
