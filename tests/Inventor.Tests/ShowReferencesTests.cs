/*
 * Drives the show-references add-in on a stub Inventor with the licence refused. The first test
 * covers where its ribbon controls go and how they are removed. The second adds its main button by
 * hand, as the licensed path would, and executes it on a two-level assembly. Execution stops with
 * a type-load failure because the graph needs WPF assemblies the runtime cannot load, so the test
 * pins that failure and checks that the status bar is left as it was.
 */
using Inventor.Stub;
using PelsaVel.Autodesk.Apps.Inventor;
using Show.References.Inv.Commands;
using System;
using System.Linq;
using Xunit;
using ShowReferencesAddIn = Show.References.Inv.StandardAddInServer;
using ShowReferencesResources = Show.References.Inv.Properties.Resources;

namespace Inventor.Tests
{
    /// <summary>
    /// 025 on the stand-in. Its graph vertices (ZALTEROModel) hold WPF images, so under Mono the
    /// graph is never built: the button is followed up to there.
    /// </summary>
    public class ShowReferencesTests
    {
        /// <summary>
        /// The add-in's own panel inside the Assembly ribbon's id_AddInsTab; both tests look it up
        /// by this id.
        /// </summary>
        private const string Panel = "PelsaVel_SHOW_REF_Inv_DEF_ADDIN_PANEL_2020";

        [Fact]
        public void ActivateWithTheLicenceRefusedPutsOnlyLicenceAndAboutInTheAssemblyAddInsTab()
        {
            var addIn = StandIn.Activate<ShowReferencesAddIn>(out var application);

            var panel = ((StubRibbonTab)application.Ribbon("Assembly").RibbonTabs["id_AddInsTab"]).RibbonPanels[Panel];
            Assert.Equal(new[] { "CAD.Inventor.ShowReferencesInventorLicenseInfo", "CAD.Inventor.ShowReferencesInventorAbout" },
                panel.CommandControls.Items.Select(c => c.ControlDefinition.InternalName));
            // No other ribbon gets a tab with panels.
            Assert.Equal(new[] { "Assembly" }, application.Tabs().Where(t => t.Tab.RibbonPanels.Count > 0).Select(t => t.Ribbon));

            addIn.Deactivate();

            // Deactivate removes every panel the add-in added, on all ribbons.
            Assert.DoesNotContain(application.Tabs(), t => t.Tab.RibbonPanels.Count > 0);

            // activated again, it loads its icon anew
            addIn.Activate(new StubApplicationAddInSite(application), false);
            Assert.NotNull(addIn.AppIcon.ToBitmap());
        }

        [Fact]
        public void ShowButtonBehindTheLicenceSitsInTheAssemblyPanelAndReachesTheWpfGraphOnTheActiveAssembly()
        {
            var addIn = StandIn.Activate<ShowReferencesAddIn>(out var application);
            var command = new ShowCommand(addIn);
            command.CreateButton(ShowReferencesResources.NameDlg, "UICADsysShowReferences", CommandTypesEnum.kFilePropertyEditCmdType, addIn.AddInGuid.ToString(),
                ShowReferencesResources.Description, ShowReferencesResources.Description, null, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            // Creating the button and registering it with UIManager stands in for what Activate
            // does once a licence is granted.
            addIn.UIManager.AddCommand(command, InventorRibbons.FileRibbon, InventorRibbonTab.TabNone, (IRibbonPanelProvider)addIn, true);
            Assert.Contains("UICADsysShowReferences", ((StubRibbonTab)application.Ribbon("Assembly").RibbonTabs["id_AddInsTab"])
                .RibbonPanels[Panel].CommandControls.Items.Select(c => c.ControlDefinition.InternalName));

            // two levels, one part placed twice in the sub-assembly
            var documents = (StubDocuments)application.Documents;
            var part = documents.Add(new StubPartDocument(application, "Bolt.ipt"));
            var sub = (StubAssemblyDocument)documents.Add(new StubAssemblyDocument(application, "Frame.iam"));
            ((StubComponentOccurrences)sub.ComponentDefinition.Occurrences).Add(part);
            ((StubComponentOccurrences)sub.ComponentDefinition.Occurrences).Add(part);
            var top = (StubAssemblyDocument)documents.Add(new StubAssemblyDocument(application, "Top.iam"));
            ((StubComponentOccurrences)top.ComponentDefinition.Occurrences).Add(sub);
            application.StatusBarText = "Ready";

            // Record.Exception captures the throw instead of failing the test, so its type and
            // message can be asserted.
            var error = Record.Exception(() => application.Button("UICADsysShowReferences").Execute());

            // ShowReferences builds the graph's vertices, which hold WPF images: Mono cannot load them.
            Assert.IsType<TypeLoadException>(error);
            Assert.Contains("PresentationCore", error.Message);
            // The status bar text set before the call is unchanged after the failure.
            Assert.Equal("Ready", application.StatusBarText);
        }
    }
}
