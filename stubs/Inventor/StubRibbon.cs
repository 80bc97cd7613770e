// Stands in for Inventor.Ribbon: one ribbon and its tabs.
namespace Inventor.Stub
{
    public class StubRibbon : Ribbon
    {
        public StubRibbon(string internalName)
        {
            InternalName = internalName;
        }

        public string InternalName { get; }

        RibbonTabs Ribbon.RibbonTabs => RibbonTabs;

        public StubRibbonTabs RibbonTabs { get; } = new StubRibbonTabs();
    }
}
