// Stand-in for Microsoft.Office.Interop.Excel.Application and ApplicationClass (Microsoft Excel):
// only what 008's PDF step calls.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel program.
    /// </summary>
    public interface Application
    {
        Workbooks Workbooks { get; }
    }

    /// <summary>
    /// A started Excel.
    /// </summary>
    public class ApplicationClass : Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }
}
