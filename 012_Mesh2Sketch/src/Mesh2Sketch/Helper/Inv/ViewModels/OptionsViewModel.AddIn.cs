/*
 * Adds the add-in server as a field that every partial part can use.
 */
namespace Mesh2Sketch.Helper.Inv.ViewModels
{
    public partial class OptionsViewModel
    {
        private StandardAddInServer _addIn;
    }
}
