using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A row of a custom table.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Row
    {
        /// <summary>
        /// The cell of a column, 1-based.
        /// </summary>
        Cell this[int Index] { get; }

        bool Visible { get; set; }

        void Delete();
    }
}
