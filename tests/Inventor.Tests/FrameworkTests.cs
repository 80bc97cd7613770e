/*
 * Tests the shared command framework by activating the Toolbox StandardAddInServer through
 * StandIn.Activate and adding a JobCommand the way a licensed add-in would. AddJob creates the
 * command's button before it hands the command to UIManager.AddCommand, so any test that places a
 * command must call it after activation. The tests then read the result back from the
 * StubApplication's ribbons, buttons and registered commands, or drive the licence callbacks and
 * check which button definitions end up enabled.
 */
using Inventor.Stub;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Toolbox.Inv;
using Xunit;

namespace Inventor.Tests
{
    /// <summary>
    /// The 019 framework on the stand-in, through the Toolbox add-in (013) as its host.
    /// </summary>
    public class FrameworkTests
    {
        /// <summary>
        /// Records each Start and Stop before passing it on to the base Command, so a test can
        /// check the order in which the framework calls them.
        /// </summary>
        private class JobCommand : Command
        {
            public readonly List<string> Calls = new List<string>();

            public JobCommand(InventorAddIn addIn) : base(addIn)
            {
            }

            public override void Start()
            {
                Calls.Add("Start");
                base.Start();
            }

            public override void Stop()
            {
                Calls.Add("Stop");
                base.Stop();
            }
        }

        /// <summary>
        /// As an add-in's Activate does after the licence check passed.
        /// </summary>
        private static JobCommand AddJob(InventorAddIn addIn, InventorRibbons ribbons)
        {
            var command = new JobCommand(addIn);
            // The button must exist before AddCommand places ButtonDefinition into the panels;
            // Tests.Job is the internal name by which the tests later find it with
            // application.Button.
            command.CreateButton("Job", "Tests.Job", CommandTypesEnum.kQueryOnlyCmdType, addIn.AddInGuid.ToString(), "Runs the job", "Job", SystemIcons.Application, ButtonDisplayEnum.kDisplayTextInLearningMode);
            // The ribbons argument is a flags value, so one call can place the same command on
            // several ribbons; the add-in is cast to IRibbonPanelProvider to supply the panel.
            addIn.UIManager.AddCommand(command, ribbons, InventorRibbonTab.Tools, (IRibbonPanelProvider)addIn);
            return command;
        }

        [Fact]
        public void AddCommandPlacesTheButtonInTheRibbonTabAndPanelItsEnumsName()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out var application);

            var command = AddJob(addIn, InventorRibbons.Part | InventorRibbons.Inventor);

            // Part by its name, Inventor as the Drawing ribbon it stands for, Tools as id_TabTools
            var tabs = application.Tabs().Where(t => t.Tab.RibbonPanels.Count > 0 && t.Tab.InternalName == "id_TabTools").ToList();
            Assert.Equal(new[] { "Part", "Drawing" }, tabs.Select(t => t.Ribbon));
            var panel = tabs[0].Tab.RibbonPanels["PelsaVel_Toolbox_Inv_DEF_ADDIN_PANEL_2020"];
            // Single also checks that the panel received exactly one control.
            Assert.Same(command.ButtonDefinition, panel.CommandControls.Items.Single().ControlDefinition);
            Assert.True(panel.CommandControls.Items.Single().UseLargeIcon);
            // The command is registered once per ribbon flag, so two flags give two entries of the
            // same instance.
            Assert.Equal(2, addIn.UIManager.RegisteredCommands.Count(c => c == command));
            // made without icon where the icon cannot be converted (Mono), and enabled
            Assert.True(command.ButtonDefinition.Enabled);
        }

        [Fact]
        public void AFiredButtonRunsTheCommandAndStopsItFirstWhenRunning()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out var application);
            var command = AddJob(addIn, InventorRibbons.Part);

            // The first Execute starts the idle command; the second finds it running, so the
            // framework calls Stop and then Start, which gives the three recorded calls.
            application.Button("Tests.Job").Execute();
            Assert.True(command.IsRunning);
            application.Button("Tests.Job").Execute();

            Assert.Equal(new[] { "Start", "Stop", "Start" }, command.Calls);
            // The button is left pressed after the restart.
            Assert.True(application.Button("Tests.Job").Pressed);
        }

        [Fact]
        public void TheRefusedLicenceLeavesOnlyAboutAndLicenseInfo()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out _);

            // The licence check fails and no evaluation licence is granted, so activation left
            // only the commands that need no licence.
            Assert.False(addIn.CheckLicense(30));
            Assert.False(addIn.IsEvaluationLicense);
            Assert.All(addIn.UIManager.RegisteredCommands, c => Assert.True(c is AboutCommand || c is LicenseInfoCommand));
        }

        [Fact]
        public void LicenceChangesEnableAndDisableTheJobCommandsButNotAboutAndLicenseInfo()
        {
            var addIn = StandIn.Activate<StandardAddInServer>(out _);
            var command = AddJob(addIn, InventorRibbons.Part);
            var about = addIn.UIManager.RegisteredCommands.OfType<AboutCommand>().Single();
            // Both commands start unlicensed so the callbacks below have a state to change.
            command.IsLicensed = false;
            about.IsLicensed = false;

            // After activation the job command is enabled while About, still flagged unlicensed,
            // stays disabled.
            addIn.LicenseWasActivated();
            Assert.True(command.ButtonDefinition.Enabled);
            Assert.False(about.ButtonDefinition.Enabled);

            // the service refuses the trial too: with no valid trial the job commands are disabled
            about.IsLicensed = true;
            // Deactivation turns this round: the job command is disabled and About, now flagged
            // licensed, is enabled.
            addIn.LicenseWasDeactivated();
            Assert.False(command.ButtonDefinition.Enabled);
            Assert.True(about.ButtonDefinition.Enabled);
        }

        [Fact]
        public void EveryRibbonFlagNamesARibbonOfInventor()
        {
            var application = new StubApplication();
            // Enum.GetValues yields every defined value of InventorRibbons, so each one must map
            // through GetRibbonName to a ribbon the StubApplication knows.
            foreach (InventorRibbons ribbon in Enum.GetValues(typeof(InventorRibbons)))
            {
                Assert.NotNull(application.Ribbon(ribbon.GetRibbonName()));
            }
            // Tab names are mapped separately from ribbon names.
            Assert.Equal("id_GetStarted", InventorRibbonTab.GetStartedWhatsNew.GetRibbonTabName());
        }
    }
}
