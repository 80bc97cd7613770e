using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The BOM row that a parts list row stands for (PartsListRow.ReferencedRows).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DrawingBOMRow
    {
        /// <summary>
        /// The row of the model's bill of materials; null when there is none.
        /// </summary>
        BOMRow BOMRow { get; }
    }
}
