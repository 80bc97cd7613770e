/*
 * Checks that the toolbox add-in, activated with the licence refused, builds its own tab and panel
 * on the ZeroDoc ribbon only. It also checks that Deactivate takes all of it away again, including
 * its command definitions and its application reference.
 */
using Inventor.Stub;
using System.Linq;
using Toolbox.Inv;
using Xunit;

namespace Inventor.Tests
{
    public class ToolboxTests
    {
        [Fact]
        public void ActivateWithTheLicenceRefusedBuildsTheToolboxTabOnTheZeroDocRibbonOnlyAndDeactivateRemovesIt()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out var application);

            var tab = (StubRibbonTab)application.Ribbon("ZeroDoc").RibbonTabs["PelsaVel_Toolbox_Inv_ZeroDoc_tab"];
            // The tab's client id must equal this GUID string; later checks use a non-empty
            // ClientId to find the tabs the add-in created.
            Assert.Equal("{F6DB960C-8B30-4731-BCAA-736F2BEC7CAB}", tab.ClientId);
            var panel = tab.RibbonPanels["PelsaVel_Toolbox_Inv_ZeroDoc_panel"];
            Assert.Equal(new[] { "CAD.InventorToolboxAbout", "CAD.InventorToolboxLicenseInfo", "AppCustomizeCmd" },
                panel.CommandControls.Items.Select(c => c.ControlDefinition.InternalName));
            // About and License info also sit in the add-ins tab, through UIManager
            var addInsPanel = ((StubRibbonTab)application.Ribbon("ZeroDoc").RibbonTabs["id_AddInsTab"]).RibbonPanels[1];
            Assert.Equal(2, addInsPanel.CommandControls.Count);
            Assert.Equal(new[] { "ZeroDoc" }, application.Tabs().Where(t => t.Tab.ClientId != "").Select(t => t.Ribbon));

            addIn.Deactivate();

            Assert.Empty(application.Tabs().Where(t => t.Tab.ClientId != "" || t.Tab.RibbonPanels.Count > 0));
            // AppCustomizeCmd is already present on the stub application, so it is the only
            // definition left.
            Assert.Equal(new[] { "AppCustomizeCmd" }, ((StubCommandManager)application.CommandManager).ControlDefinitions.Items.Select(d => d.InternalName));
            Assert.Null(addIn.InventorApplication);
        }
    }
}
