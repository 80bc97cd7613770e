using Autodesk.Civil.DatabaseServices;

namespace Cogo2Block.UI {
    /// <summary>
    /// A row of the error list: a COGO point that got no block, and why.
    /// </summary>
    public class errGridItem {
        public errGridItem(CogoPoint cogoPt, string message) {
            PointNumber = cogoPt.PointNumber;
            RawDescription = cogoPt.RawDescription;
            Message = message;
        }

        public uint PointNumber { get; }

        public string RawDescription { get; }

        public string Message { get; }

        public override string ToString() {
            return "Punkt " + PointNumber + " (" + RawDescription + "): " + Message;
        }
    }
}
