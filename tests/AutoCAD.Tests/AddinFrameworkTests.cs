/*
 * Covers two kinds of ribbon button and two core helpers. A command button sends its command's
 * global name to the current document, and the command runs there. Any other button runs a method
 * under a document lock, on an object supplied by the add-in's Ribbon. The helpers tested are the
 * layer ids of the working database and the dark-theme check. TestAddin and TestCommands are the
 * types these tests reflect over. Each test first adds its own document from acad.dwt, because
 * every call here goes through the current document or its database.
 */
using System.Linq;
using System.Reflection;
using AutoCAD.Extensions.ApplicationServices;
using AutoCAD.Extensions.DatabaseServices;
using AutoCAD.Extensions.UI.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Xunit;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AutoCAD.Tests
{
    /// <summary>
    /// Passes its own type to the base add-in. LockSeen records the current document's lock mode at
    /// the moment ShowState runs, so a test can see which lock the button held during the call.
    /// </summary>
    public class TestAddin : AutoCADAddin
    {
        public TestAddin() : base(typeof(TestAddin))
        {
        }

        public DocumentLockMode LockSeen { get; private set; }

        public void ShowState() => LockSeen = Application.DocumentManager.CurrentDocument.LockMode();
    }

    /// <summary>
    /// Run carries a CommandMethod attribute, so it can be started by its global name. Other has no
    /// attribute and is only used to ask the Ribbon for the object a method of another type runs
    /// on.
    /// </summary>
    public class TestCommands
    {
        /// <summary>
        /// Static, so the test can read it without holding the instance the command ran on.
        /// </summary>
        public static Document RanIn { get; private set; }

        [CommandMethod("AutoCADTestsRun")]
        public void Run() => RanIn = Application.DocumentManager.CurrentDocument;

        public void Other()
        {
        }
    }

    /// <summary>002: what the ribbon buttons run (the buttons themselves are WPF), and the core rules they rest on.</summary>
    public class AddinFrameworkTests
    {
        [Fact]
        public void CommandButtonRunsItsCommandThroughSendStringToExecute()
        {
            var document = Application.DocumentManager.Add("acad.dwt");
            // The global name comes from the attribute, so renaming the command string keeps this
            // test in step with the button.
            var command = typeof(TestCommands).GetMethod(nameof(TestCommands.Run)).GetCustomAttribute<CommandMethodAttribute>();

            // What the button's handler sends (AddinRibbon.CreateRibbonButton).
            document.SendStringToExecute(string.Concat((char)27, (char)27, command.GlobalName, " "), true, false, true);

            // The two ESC characters (27) come first to cancel whatever command is running, and
            // the trailing space submits the name. RanIn is already set when the call returns, so
            // the command ran in this document before the assertion.
            Assert.Same(document, TestCommands.RanIn);
        }

        [Fact]
        public void OtherButtonRunsItsMethodOnTheAddinUnderLockDocument()
        {
            var document = Application.DocumentManager.Add("acad.dwt");
            var addin = new TestAddin();
            var method = typeof(TestAddin).GetMethod(nameof(TestAddin.ShowState));

            // The button's handler (AddinRibbon.CreateRibbonButton).
            new RibbonCommandHandler(() =>
            {
                // The lock has to be taken around the call and not inside the method; ShowState
                // only reads the mode it finds.
                using (document.LockDocument())
                {
                    // GetInvocationTarget gives the object the method runs on, here the TestAddin
                    // itself, since ShowState is declared on it.
                    method.Invoke(addin.Ribbon.GetInvocationTarget(method), null);
                }
            }).Execute(null);

            // Write is what ShowState saw inside the using block; NotLocked afterwards shows the
            // lock was released when the block ended.
            Assert.Equal(DocumentLockMode.Write, addin.LockSeen);
            Assert.Equal(DocumentLockMode.NotLocked, document.LockMode());
            // A method of another exported type runs on an instance of its own type.
            Assert.IsType<TestCommands>(addin.Ribbon.GetInvocationTarget(typeof(TestCommands).GetMethod(nameof(TestCommands.Other))));
            // Outside an ApplicationPlugins bundle ShowHelp finds no help file.
            Assert.Null(addin.BundleDirectory);
        }

        [Fact]
        public void LayerIdsOfTheWorkingDatabaseAndTheDarkTheme()
        {
            var database = Application.DocumentManager.Add("acad.dwt").Database;
            TransactionHelper.Wrap(transaction =>
                ((LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForWrite)).Add(new LayerTableRecord { Name = "Helmert" }));

            // Union drops duplicates, so the two Null ids add only one entry, which becomes the
            // single "" expected after layers "0" and "Helmert".
            var layerIds = HostApplicationServices.WorkingDatabase.GetAllLayerIds().Union(new[] { ObjectId<LayerTableRecord>.Null, ObjectId<LayerTableRecord>.Null }).ToList();

            Assert.Equal(new[] { "0", "Helmert", "" }, layerIds.Select(id => id.IsNull ? "" : TransactionHelper.Wrap(_ => id.GetObject().Name)));
            // COLORTHEME 1 reads as not dark and 0 as dark; the variable is set to both values so
            // the check cannot pass on a default.
            CoreApplication.SetSystemVariable("COLORTHEME", (short)1);
            Assert.False(ApplicationExtensions.IsDarkTheme);
            CoreApplication.SetSystemVariable("COLORTHEME", (short)0);
            Assert.True(ApplicationExtensions.IsDarkTheme);
        }
    }
}
