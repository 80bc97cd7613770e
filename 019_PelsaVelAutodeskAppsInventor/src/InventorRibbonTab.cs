namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// The ribbon tabs of inventor a command can be placed on.
    /// </summary>
    public enum InventorRibbonTab
    {
        AddIns = 0,
        Tools = 1,
        Model = 2,
        Sketch = 3,
        GetStarted = 4,
        /// <summary>
        /// The Get Started tab, where Inventor shows what is new.
        /// </summary>
        GetStartedWhatsNew = 5,
        /// <summary>
        /// Other names of the tabs above; None and TabNone ask for no particular tab, so the
        /// command goes to the add-ins tab like the About and License info buttons.
        /// </summary>
        Default = AddIns,
        AddInsRibbonTab = AddIns,
        None = AddIns,
        TabNone = AddIns,
        ToolsTab = Tools,
        RibbonToolsTab = Tools,
        ID_ToolsTab = Tools,
        ToolsTabCommands = Tools,
    }
}
