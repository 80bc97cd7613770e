/*
 * Places command buttons on Inventor ribbon panels and removes them again when the add-in
 * deactivates. AddCommand walks the requested ribbon flags, finds each ribbon and tab by name,
 * asks the panel provider for a panel, adds the command's button there and records the command.
 * GetOrCreateRibbonPanel records only the panels it had to create. Clear, run from the add-in's
 * Deactivating event, deletes those panels and the recorded commands' buttons.
 */
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    public class UIManager : IUIManager
    {
        /// <summary>
        /// Lazy, so RegisteredCommands and Clear can tell whether anything was ever recorded
        /// without building a list up front.
        /// </summary>
        private Lazy<List<RibbonPanel>> _createdRibbonPanels;
        private Lazy<List<Command>> _registeredCommands;

        public UIManager(InventorAddIn inventorAddIn)
        {
            if (inventorAddIn == null)
            {
                throw new ArgumentNullException(nameof(inventorAddIn));
            }

            _createdRibbonPanels = new Lazy<List<RibbonPanel>>(() => { return new List<RibbonPanel>(); });
            _registeredCommands = new Lazy<List<Command>>(() => { return new List<Command>(); });

            InventorAddIn = inventorAddIn;

            // this is to clean up after deactivate
            InventorAddIn.Deactivating += (s, a) => Clear();
        }

        public InventorAddIn InventorAddIn { get; }

        /// <summary>
        /// Empty until the first button is placed; after that, a read-only view of the list, which
        /// holds a command once for each ribbon it was placed on.
        /// </summary>
        public IEnumerable<Command> RegisteredCommands => _registeredCommands.IsValueCreated ? _registeredCommands.Value.AsReadOnly() : Enumerable.Empty<Command>();

        public void AddCommand(Command command, InventorRibbons inventorRibbons, string ribbonTabName, IRibbonPanelProvider ribbonPanelProvider, bool useLargeIcon = true)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            if (ribbonTabName == null)
            {
                throw new ArgumentNullException(nameof(ribbonTabName));
            }

            if (ribbonPanelProvider == null)
            {
                throw new ArgumentNullException(nameof(ribbonPanelProvider));
            }

            InventorAddIn.Log("Adding command '{0}' for addin {1}", command.ButtonDefinition?.DisplayName, InventorAddIn.AddInName);
            var userInterfaceManager = InventorAddIn.InventorApplication.UserInterfaceManager;
            // A non-ribbon interface only produces a message; placement is still attempted below.
            if (userInterfaceManager.InterfaceStyle != InterfaceStyleEnum.kRibbonInterface)
            {
                ShowMessage("Only the ribbon user interface is supported.");
            }
            // Any failure during lookup or placement is logged and shown, not rethrown, so the
            // caller gets no exception and the command may end up on fewer ribbons or on none.
            try
            {
                // Each flag set in inventorRibbons selects a ribbon by its name (GetRibbonName), e.g.
                // Part | Assembly looks up "Part" and "Assembly".
                foreach (InventorRibbons ribbonTypesValue in Enum.GetValues(typeof(InventorRibbons)))
                {
                    // Enum.GetValues yields each defined single-bit value; for Part | Drawing
                    // (10), only the values 2 and 8 pass HasFlag.
                    if (inventorRibbons.HasFlag(ribbonTypesValue))
                    {
                        var ribbon = userInterfaceManager.Ribbons[ribbonTypesValue.GetRibbonName()];

                        // If the ribbon lookup yields null or the tab is missing, ribbonTab stays
                        // null and that ribbon is skipped without asking the provider.
                        var ribbonTab = ribbon?.RibbonTabs[ribbonTabName];

                        var ribbonPanel = ribbonTab == null ? null : ribbonPanelProvider.GetRibbonPanel(command, ribbonTab);
                        if (ribbonPanel != null)
                        {
                            ribbonPanel.CommandControls.AddButton(command.ButtonDefinition, useLargeIcon, true, "", false);
                            // The command is added once per panel, so a command placed on two
                            // ribbons appears twice. Clear's second Delete then finds the button
                            // definition already released and does nothing.
                            _registeredCommands.Value.Add(command);
                            InventorAddIn.Log("Command '{0}' for addin {1} was added to ribbon panel '{2}' on ribbon tab '{3}'", command.ButtonDefinition?.DisplayName, InventorAddIn.AddInName, ribbonPanel.DisplayName, ribbonTabName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InventorAddIn.Log(ex, "Error adding command '{0}' for addin {1}", command.ButtonDefinition?.DisplayName, InventorAddIn.AddInName);
                ShowMessage(ex.Message);
            }
        }

        // MessageBox is named only here, so AddCommand runs where WPF cannot be loaded (Mono).
        private static void ShowMessage(string message) => MessageBox.Show(message);

        public void AddCommand(Command command, InventorRibbons inventorRibbons, InventorRibbonTab ribbonTab, IRibbonPanelProvider ribbonPanelProvider, bool useLargeIcon = true)
        {
            // The tab name is converted outside the string overload's try, so an unsupported tab
            // throws NotSupportedException to the caller.
            AddCommand(command, inventorRibbons, ribbonTab.GetRibbonTabName(), ribbonPanelProvider, useLargeIcon);
        }

        public RibbonPanel GetOrCreateRibbonPanel(RibbonTab ribbonTab, string displayName, string internalName, string clientId)
        {
            if (ribbonTab == null)
            {
                throw new ArgumentNullException(nameof(ribbonTab));
            }

            var panels = ribbonTab.RibbonPanels;
            // SingleOrDefault throws if more than one panel matches both names. A panel found here
            // is reused but not recorded, so Clear leaves it in place.
            var panel = panels.Cast<RibbonPanel>().SingleOrDefault(panel1 => panel1.DisplayName == displayName && panel1.InternalName == internalName);
            if (panel == null)
            {
                panel = panels.Add(displayName, internalName, clientId, "", false);
                _createdRibbonPanels.Value.Add(panel);
            }

            return panel;
        }

        public void Clear()
        {
            InventorAddIn.Log("Clearing all registered commandsfor addin {0}.", InventorAddIn.AddInName);
            if (_createdRibbonPanels.IsValueCreated)
            {
                _createdRibbonPanels.Value.ForEach(p => p.Delete());
                _createdRibbonPanels.Value.Clear();
            }

            if (_registeredCommands != null)
            {
                // Reading Value builds an empty list if no command was ever placed, and ForEach
                // over that list does nothing.
                _registeredCommands.Value.ForEach(cmd => cmd.Delete());
                _registeredCommands.Value.Clear();
            }
        }
    }
}
