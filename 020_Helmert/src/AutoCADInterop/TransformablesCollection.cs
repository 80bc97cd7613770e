/*
 * Collects AutoCAD entity ids into a set and applies a Helmert transformation to them. New runs an
 * editor selection prompt. Its keywords add every object on a chosen layer or, with the Civil
 * workload, every COGO point of a point group. addObjects caps the count under an evaluation
 * license. HelmertTransform then walks the set in one locked transaction, picks a transformable
 * wrapper for each entity and can leave a copy behind. It records one success or error per object
 * in TransformationResults, which TransformedObjects and TransformationErrors filter.
 */
using AutoCAD.Extensions.ApplicationServices;
using AutoCAD.Extensions.Civil.DatabaseServices;
using AutoCAD.Extensions.Civil.UI;
using AutoCAD.Extensions.DatabaseServices;
using AutoCAD.Extensions.UI.Controls;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using Helmert.Civil;
using Helmert.Data;
using Helmert.Data.TransformableObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Helmert.AutoCADInterop
{
    public class TransformablesCollection : HashSet<ObjectId<Autodesk.AutoCAD.DatabaseServices.Entity>>
    {
        /// <summary>
        /// Returns a fresh instance on every access, so callers that add to it never share state.
        /// </summary>
        public static TransformablesCollection Empty => new TransformablesCollection();

        public bool WasTransformed { get; set; }
        /// <summary>
        /// Null until HelmertTransform runs, so TransformedObjects and TransformationErrors yield
        /// null, not empty sequences, before a transform; each transform call replaces the list.
        /// </summary>
        public List<ITransformationResult> TransformationResults { get; private set; }

        public IEnumerable<TransformableObject> TransformedObjects => TransformationResults?.OfType<TransformableObject>();
        public IEnumerable<TransformationError> TransformationErrors => TransformationResults?.OfType<TransformationError>();

        TransformablesCollection() { }

        public static TransformablesCollection New(Autodesk.AutoCAD.EditorInput.Editor ed)
        {
            var transformables = new TransformablesCollection();
            var pso = new Autodesk.AutoCAD.EditorInput.PromptSelectionOptions();
            pso.Keywords.Add(Properties.Resources.kwObjByLayer);

            // The point-group keyword is offered only when the Civil workload is available; the
            // layer keyword always is.
            if (ApplicationExtensions.AvailableWorkloads.HasFlag(AutoCADWorkloads.Civil))
            {
                pso.Keywords.Add(Properties.Resources.kwPointgroup);
            }

            var kwDisplayText = pso.Keywords.GetDisplayString(true);
            pso.MessageForAdding = "\nAdd objects to selection or " + kwDisplayText;
            pso.MessageForRemoval = "\nRemove objects from selection or " + kwDisplayText;
            // Keywords typed during the prompt go to addTransformablesByKeyword, which adds
            // objects to the selection being built instead of ending it.
            pso.KeywordInput += addTransformablesByKeyword;
            var result = ed.GetSelection(pso); 
            // OK and Keyword both return the collected set; cancel or any other status returns
            // null, which callers must tell apart from an empty collection.
            switch (result.Status)
            {
                case Autodesk.AutoCAD.EditorInput.PromptStatus.OK:
                case Autodesk.AutoCAD.EditorInput.PromptStatus.Keyword:
                    transformables.addObjects(result.Value.Cast<Autodesk.AutoCAD.EditorInput.SelectedObject>().Select(selected => new ObjectId<Autodesk.AutoCAD.DatabaseServices.Entity>(selected.ObjectId)));
                    return transformables;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A cancelled dialog adds nothing; otherwise the matched ids are passed to e.AddObjects
        /// and join the current selection.
        /// </summary>
        static void addTransformablesByKeyword(object sender, Autodesk.AutoCAD.EditorInput.SelectionTextInputEventArgs e)
        {
            if (e.Input == Properties.Resources.kwObjByLayer)
            {
                var layers = new LayerListWindow();
                if (layers.ShowDialog().GetValueOrDefault())
                {
                    TransactionHelper.Wrap(_ =>
                    {
                        var layerName = layers.SelectedItem.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead).Name;
                        // Filters on the DXF layer-name code, so SelectAll returns every entity on
                        // the chosen layer in the current document.
                        var filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(new[] { new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.DatabaseServices.DxfCode.LayerName, layerName) });
                        var allSelection = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.Editor.SelectAll(filter);
                        // Skips the add when SelectAll produced no selection set, for example on
                        // an empty layer.
                        if (allSelection.Value is Autodesk.AutoCAD.EditorInput.SelectionSet selection)
                        {
                            e.AddObjects(selection.Cast<Autodesk.AutoCAD.EditorInput.SelectedObject>().Select(selected => selected.ObjectId).ToArray());
                        }
                    });
                }
                // Returns so a layer keyword is never also tested as the point-group keyword.
                return;
            }

            if (e.Input == Properties.Resources.kwPointgroup)
            {
                var pointGroups = new PointGroupListWindow();
                if (pointGroups.ShowDialog().GetValueOrDefault())
                {
                    TransactionHelper.Wrap(_ =>
                    e.AddObjects(
                        pointGroups.SelectedItem.GetObject()
                        .GetAllCogoPoints()
                        .Select(cogoId => cogoId.OId)
                        .ToArray())
                    );
                }
            }
        }

        /// <summary>
        /// Duplicates collapse because the collection is a hash set. Under an evaluation license
        /// the counter stops the loop: items counted 0 through 29 are added and the 31st breaks, so
        /// at most 30 ids are taken per call, duplicates included in the count.
        /// </summary>
        void addObjects(IEnumerable<ObjectId<Autodesk.AutoCAD.DatabaseServices.Entity>> toAdds)
        {
            int i = 0;

            foreach (var item in toAdds)
            {
                if ((i++ >= 30) && HelmertAddin.Instance.IsEvaluationLicense)
                    break;
                Add(item);
            }
        }

        /// <summary>
        /// Each call sets WasTransformed and starts a new result list. An empty set yields one
        /// error and a warning box and touches no drawing. Otherwise one transaction covers all
        /// objects and is committed once. A failing object is caught, recorded and loses any copy
        /// already appended, and the loop goes on.
        /// </summary>
        public void HelmertTransform(TransformationsParameter tp, bool copy, Autodesk.AutoCAD.ApplicationServices.Document doc, ObjectId<Autodesk.AutoCAD.DatabaseServices.LayerTableRecord> layerToInsertOn)
        {
            WasTransformed = true;
            TransformationResults = new List<ITransformationResult>();
            if (Count == 0)
            {
                TransformationResults.Add(new TransformationError(Properties.Resources.noObjectsSelected));
                MessageBox.Show(Properties.Resources.noObjectsSelected, "keine Transformation", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The rotation is printed in degrees from its Z component.
            doc.Editor.WriteMessage("Transformationsparamter: dx: " + tp.Translation[0]+ " dy: " + tp.Translation[1] + "s: " + tp.Skalierung + "phi: " + tp.Rotation.RadZ.Degree);

            using (doc.LockDocument())
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // Resolved once before the loop; the empty name is never applied because the
                // assignment below uses the same null check.
                var layerName = layerToInsertOn.IsNull ? "" : layerToInsertOn.GetObject().Name;

                foreach (var oid in this)
                {
                    // Declared outside the try so the catch can erase a copy appended before a
                    // failure.
                    Autodesk.AutoCAD.DatabaseServices.ObjectId copyId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                    try
                    {
                        var entity = oid.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                        var transformable = TransformableObject.GetTransformable(entity);
                        // The generic TransformableObject lookup comes first, the Civil lookup
                        // only when that workload is present, and TransformableEntity catches
                        // anything unmatched.
                        if (transformable == null && ApplicationExtensions.AvailableWorkloads.HasFlag(AutoCADWorkloads.Civil))
                        {
                            transformable = TransformableCivilObject.GetTransformable(entity);
                            // Civil objects that cannot do a 2D transform are rejected whenever
                            // scaling is not uniform, whatever the dimension; the next check
                            // applies that rule to other objects only for D2.
                            if (transformable != null && !tp.ScaleUniformly && !transformable.Can2dTransform)
                            {
                                TransformationResults.Add(new TransformationError("Civil-Object " + transformable.ToString(ReportHelper.ReportFormat) + " not transformed: Scale ≠ 1"));
                                continue;
                            }
                        }
                        if (transformable == null)
                            transformable = new TransformableEntity(entity);

                        if (tp.Dimension.IsD2 && !tp.ScaleUniformly && !transformable.Can2dTransform)
                        {
                            TransformationResults.Add(new TransformationError(transformable.ToString(ReportHelper.ReportFormat) + " not supported: " + transformable.TransformationErrorMessage));
                            continue;
                        }

                        if (copy)
                        {
                            // The clone goes to model space unchanged while the original entity,
                            // which the wrapper refers to, is transformed and moved to the target
                            // layer, so the copy keeps the old position.
                            var copyEnt = entity.Clone() as Autodesk.AutoCAD.DatabaseServices.Entity;
                            var bt = tr.GetObject(doc.Database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                            var btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                            copyId = btr.AppendEntity(copyEnt);
                            tr.AddNewlyCreatedDBObject(copyEnt, true);
                        }
                        // The wrapper's own result, success or error, is appended as is.
                        TransformationResults.Add(transformable.Transform(doc, Converters.GetTransformationMatrix(tp), tp.Dimension, tp.ScaleUniformly, ReportHelper.ReportFormat));
                        if (!layerToInsertOn.IsNull)
                            entity.Layer = layerName;
                    }
                    catch (Exception ex)
                    {
                        TransformationResults.Add(new TransformationError(ex.ToString()));
                        if (!(copyId).IsNull)
                            copyId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite).Erase();
                    }
                }
                tr.Commit();
            }

            // Regenerates after the commit so the changed geometry is displayed.
            doc.Editor.Regen();
        }
    }
}
