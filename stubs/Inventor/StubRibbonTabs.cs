// Stands in for Inventor.RibbonTabs: the tabs of a ribbon, looked up by internal name.
namespace Inventor.Stub
{
    public class StubRibbonTabs : StubCollection<StubRibbonTab>, RibbonTabs
    {
        public StubRibbonTabs() : base(t => t.InternalName)
        {
        }

        public RibbonTab this[object Index] => Get(Index);

        /// <summary>
        /// Contextual tabs are shown like the others here.
        /// </summary>
        public RibbonTab Add(string DisplayName, string InternalName, string ClientId, string TargetTabInternalName = "", bool InsertBeforeTargetTab = false, bool Contextual = false)
        {
            CheckNewName(InternalName);
            var tab = new StubRibbonTab(this, DisplayName, InternalName, ClientId);
            var target = Items.FindIndex(t => t.InternalName == TargetTabInternalName);
            Items.Insert(target < 0 ? Items.Count : InsertBeforeTargetTab ? target : target + 1, tab);
            return tab;
        }
    }
}
