using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Inventor;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// Interface used by commands to get their panels from some ribbon tab.
    /// </summary>
    public interface IRibbonPanelProvider
    {
        /// <summary>
        /// Gets the ribbon panel for a command in the specified ribbon tab.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="ribbonTab">The ribbon tab.</param>
        /// <returns></returns>
        RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab);
    }
}
