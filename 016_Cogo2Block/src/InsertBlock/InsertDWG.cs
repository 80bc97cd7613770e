/*
 * Holds the shared state for inserting DWG blocks at COGO points. This state covers the code data
 * source, the DWG folder, the target document, the attribute and point-number options, and a scale
 * factor.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Civil.DatabaseServices;

using Cogo2Block.CodeData;


namespace Cogo2Block.InsertBlock {
    internal partial class InsertDWG : IInsertBlock {
        private ICodeData codeData;
        private string pathDWGs;
        private Document doc;
        private OtherAttributes otherAtts;
        private PNrContains pNrContains;
        private double scale;

        public InsertDWG(ICodeData newCodeData, string newPfadDWGs, Document newDoc, OtherAttributes newOtherAtts, PNrContains newPNrContains) {
            codeData = newCodeData;
            pathDWGs = newPfadDWGs;
            doc = newDoc;
            this.otherAtts = newOtherAtts;
            this.pNrContains = newPNrContains;
            // This is the inverse of the annotation scale, so a scale of 1:500 gives
            // Cannoscale.Scale 0.002 and a factor of 500.
            this.scale = 1.0 / doc.Database.Cannoscale.Scale;
        }

        /// <summary>
        /// Rounds the value, then formats it with exactly that many decimals and culture group
        /// separators, so 3.14159 with 2 digits gives "3.14".
        /// </summary>
        private string round(double value, int digits) {
            return System.Math.Round(value, digits).ToString("N" + digits.ToString());
        }

    }
}
