// Stands in for Inventor.RibbonTab: one tab of a ribbon and its panels.
namespace Inventor.Stub
{
    public class StubRibbonTab : RibbonTab
    {
        private readonly StubRibbonTabs _tabs;

        public StubRibbonTab(StubRibbonTabs tabs, string displayName, string internalName, string clientId)
        {
            _tabs = tabs;
            DisplayName = displayName;
            InternalName = internalName;
            ClientId = clientId;
        }

        public string DisplayName { get; }

        public string InternalName { get; }

        public string ClientId { get; }

        RibbonPanels RibbonTab.RibbonPanels => RibbonPanels;

        public StubRibbonPanels RibbonPanels { get; } = new StubRibbonPanels();

        public void Delete()
        {
            _tabs.Items.Remove(this);
        }
    }
}
