// Stands in for Inventor.RibbonPanels: the panels of a ribbon tab.
namespace Inventor.Stub
{
    public class StubRibbonPanels : StubCollection<StubRibbonPanel>, RibbonPanels
    {
        public StubRibbonPanels() : base(p => p.InternalName)
        {
        }

        public StubRibbonPanel this[object Index] => Get(Index);

        public RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanelInternalName = "", bool InsertBeforeTargetPanel = false)
        {
            CheckNewName(InternalName);
            var panel = new StubRibbonPanel(this, DisplayName, InternalName, ClientId);
            var target = Items.FindIndex(p => p.InternalName == TargetPanelInternalName);
            Items.Insert(target < 0 ? Items.Count : InsertBeforeTargetPanel ? target : target + 1, panel);
            return panel;
        }
    }
}
