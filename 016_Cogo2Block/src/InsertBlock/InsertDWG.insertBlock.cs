using System.Collections.Generic;
using System.IO;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Civil.DatabaseServices;

using AutoCAD.Extensions.DatabaseServices;

using Cogo2Block.CodeData;
using Cogo2Block.UI;

namespace Cogo2Block.InsertBlock {
    internal partial class InsertDWG {
        /// <summary>
        /// Inserts the symbol of the point's raw description (the DWG file pathDWGs\DateiName, a
        /// block named as the file) at the point, on the symbol's layer (made if missing), scaled
        /// by the annotation scale, with the attributes PNR (point number or name, as pNrContains
        /// says), HOEHE (the height rounded to the symbol's precision) and the other attributes.
        /// Returns null when inserted, else the error row of the point.
        /// </summary>
        public errGridItem insertBlock(CogoPoint cogoPt) {
            try {
                SymbolProperty symbol = codeData.getInfos(cogoPt.RawDescription);
                string blockName = Path.GetFileNameWithoutExtension(symbol.getDateiName());
                doc.ImportBlockFromDwg(new FileInfo(Path.Combine(pathDWGs, symbol.getDateiName())), blockName);

                Dictionary<string, string> attributes = otherAtts.getAttributes(cogoPt);
                attributes["PNR"] = pNrContains == PNrContains.PNr ? cogoPt.PointNumber.ToString() : cogoPt.PointName;
                attributes["HOEHE"] = round(cogoPt.Elevation, symbol.getPrecision());

                using (doc.LockDocument())
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction()) {
                    LayerTable layers = (LayerTable)tr.GetObject(doc.Database.LayerTableId, OpenMode.ForWrite);
                    if (!layers.Has(symbol.getLayer())) {
                        LayerTableRecord layer = new LayerTableRecord { Name = symbol.getLayer() };
                        layers.Add(layer);
                        tr.AddNewlyCreatedDBObject(layer, true);
                    }
                    IObjectId<Autodesk.AutoCAD.DatabaseServices.Entity> block = doc.TryInsertBlockReference(blockName, cogoPt.Location, attributes, symbol.getLayer());
                    block.GetObject(OpenMode.ForWrite).TransformBy(Matrix3d.Scaling(scale, cogoPt.Location));
                    tr.Commit();
                }
                return null;
            } catch (System.Exception e) {
                return new errGridItem(cogoPt, e.Message);
            }
        }
    }
}
