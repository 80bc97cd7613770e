using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Inventor;
using System.Collections.Generic;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// A user interface manager that can add commands to inventor.
    /// <seealso>http://martinfowler.com/eaaCatalog/serviceLayer.html</seealso>
    /// </summary>
    public interface IUIManager
    {
        /// <summary>
        /// Gets the InventorAddIn.
        /// </summary>
        InventorAddIn InventorAddIn { get; }

        /// <summary>
        /// Gets the registered commands.
        /// </summary>
        IEnumerable<Command> RegisteredCommands { get; }

        /// <summary>
        /// Adds a command to the UI.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="inventorRibbons">The inventor ribbons.</param>
        /// <param name="ribbonTabName">Name of the ribbon tab.</param>
        /// <param name="ribbonPanelProvider">The ribbon panel provider.</param>
        /// <param name="useLargeIcon">if set to <c>true</c> [use large icon].</param>
        void AddCommand(Command command, InventorRibbons inventorRibbons, string ribbonTabName, IRibbonPanelProvider ribbonPanelProvider, bool useLargeIcon = true);

        /// <summary>
        /// Adds a command to the UI.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="inventorRibbons">The inventor ribbons.</param>
        /// <param name="ribbonTab">The ribbon tab.</param>
        /// <param name="ribbonPanelProvider">The ribbon panel provider.</param>
        /// <param name="useLargeIcon">if set to <c>true</c> [use large icon].</param>
        void AddCommand(Command command, InventorRibbons inventorRibbons, InventorRibbonTab ribbonTab, IRibbonPanelProvider ribbonPanelProvider, bool useLargeIcon = true);
        #region methods

        /// <summary>
        /// Clears the UI. This method gets called if the InventorAddIn gets disconnected.
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets or creates a panel in a given ribbon tab.
        /// </summary>
        /// <param name="ribbonTab">The ribbon tab.</param>
        /// <param name="displayName">Display name of the panel.</param>
        /// <param name="internalName">Internal name of the panel.</param>
        /// <param name="clientId">The client id.</param>
        /// <returns></returns>
        RibbonPanel GetOrCreateRibbonPanel(RibbonTab ribbonTab, string displayName, string internalName, string clientId);

        #endregion methods
    }
}
