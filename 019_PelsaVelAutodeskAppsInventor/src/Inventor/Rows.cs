using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The rows of a custom table, 1-based.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Rows : IEnumerable
    {
        Row this[int Index] { get; }

        /// <summary>
        /// Adds a row with the contents of its cells, before or after the target row; target row 0: at the end.
        /// </summary>
        Row Add(int TargetRow, bool InsertBefore, string[] Contents);
    }
}
