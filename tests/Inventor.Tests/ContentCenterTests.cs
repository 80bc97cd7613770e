/*
 * Tests the material change for Content Center parts on a StubApplication. The constructor saves
 * two library parts, an ordinary plate and two nested assemblies under a per-instance temp folder,
 * then activates Top.iam. The end-to-end test registers an Application.Idle handler before
 * Execute, because the dialog is open while Execute runs; that handler ticks the nodes and presses
 * OK. Afterwards, each saved file is read back line by line, without its first line, to check its
 * material, display name and references. The other tests build a tree node or the dialog directly.
 */
using ContentCenter.Material.Inv;
using ContentCenter.Material.Inv.Command;
using Inventor.Stub;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ContentCenterAddIn = ContentCenter.Material.Inv.StandardAddInServer;

namespace Inventor.Tests
{
    /// <summary>
    /// 017 on the stand-in: Top.iam holds the Content Center part M8 (Steel), the ordinary part
    /// Plate.ipt and Sub.iam, which holds M8 again and the Content Center part S8 (Steel). The
    /// change button is made as Activate would, with the licence refused.
    /// </summary>
    public class ContentCenterTests : IDisposable
    {
        /// <summary>
        /// A Guid names each instance's folder under a shared parent; Dispose removes only this
        /// one.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ContentCenterTests", Guid.NewGuid().ToString("N"));
        // The parts' names differ only in their first letter (and so do their temp files); the id
        // keeps the temp files of test runs apart.
        private static readonly string Id = Guid.NewGuid().ToString("N");
        /// <summary>
        /// For example, M8-&lt;id&gt;.ipt copied with Brass becomes M8-&lt;id&gt;_Brass.ipt, which
        /// is the name the assertions and Dispose look for.
        /// </summary>
        private readonly string _m8 = "M8-" + Id, _s8 = "S8-" + Id;
        private readonly StubApplication _application;
        private readonly ChangeCommand _command;
        private readonly StubAssemblyDocument _top, _sub;

        public ContentCenterTests()
        {
            var addIn = StandIn.Activate<ContentCenterAddIn>(out _application);
            // The materials combo later lists exactly these two, as Brass then Steel.
            _application.MaterialLibrary.Add("Steel");
            _application.MaterialLibrary.Add("Brass");
            // The third argument marks a Content Center part, whose saved file carries the
            // "content member" line; the fourth is its material. The plate passes false.
            var m8 = Add(new StubPartDocument(_application, In("Lib", _m8 + ".ipt"), true, "Steel"));
            var s8 = Add(new StubPartDocument(_application, In("Lib", _s8 + ".ipt"), true, "Steel"));
            var plate = Add(new StubPartDocument(_application, In("Plate.ipt"), false, "Steel"));
            _sub = Add(new StubAssemblyDocument(_application, In("Sub.iam")));
            _top = Add(new StubAssemblyDocument(_application, In("Top.iam")));
            // Occurrence numbers follow the order of adding: in Sub.iam M8 is :1 and S8 is :2, and
            // in Top.iam M8 is :1, the plate :2 and Sub :3. These are the names the tree nodes
            // show.
            Occurrences(_sub).Add(m8);
            Occurrences(_sub).Add(s8);
            Occurrences(_top).Add(m8);
            Occurrences(_top).Add(plate);
            Occurrences(_top).Add(_sub);
            // Every document is saved once, so that all the files exist on disk before any change.
            foreach (StubDocument document in _application.Documents)
            {
                document.Save();
            }
            // Top.iam becomes the active document that the change starts from.
            _top.Activate();

            _command = new ChangeCommand(addIn);
            _command.CreateButton("Change material", "UICADsysContentCenterMaterial", CommandTypesEnum.kFilePropertyEditCmdType, addIn.AddInGuid.ToString(),
                "Change", "Change", null, ButtonDisplayEnum.kDisplayTextInLearningMode);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            // Copies are first written to the system temp folder as part name plus material,
            // outside _dir, so they are deleted separately.
            File.Delete(Path.Combine(Path.GetTempPath(), _m8 + "_Brass.ipt"));
            File.Delete(Path.Combine(Path.GetTempPath(), _s8 + "_Brass.ipt"));
        }

        /// <summary>
        /// Builds paths under the test folder; for example, In("Lib", "x.ipt") gives
        /// _dir/Lib/x.ipt.
        /// </summary>
        private string In(params string[] parts) => Path.Combine(new[] { _dir }.Concat(parts).ToArray());

        private T Add<T>(T document) where T : StubDocument
        {
            // The document's folder, such as Lib, is created before the document is registered,
            // because Save later writes there.
            Directory.CreateDirectory(Path.GetDirectoryName(document.FullFileName));
            return (T)((StubDocuments)_application.Documents).Add(document);
        }

        private static StubComponentOccurrences Occurrences(StubAssemblyDocument assembly) => (StubComponentOccurrences)assembly.ComponentDefinition.Occurrences;

        /// <summary>
        /// Searches child controls recursively and requires exactly one match.
        /// </summary>
        private static T Find<T>(Form dialog, string name) where T : Control => (T)dialog.Controls.Find(name, true).Single();

        /// <summary>
        /// Single throws when no node, or more than one node, carries the text.
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, string text) => nodes.Cast<TreeNode>().Single(n => n.Text == text);

        /// <summary>
        /// Drops the first line of a saved file, so the assertions compare only the lines after it.
        /// </summary>
        private static string[] Lines(string file) => File.ReadAllLines(file).Skip(1).ToArray();

        [Fact]
        public void ChangeCopiesTheCheckedContentCenterPartsWithTheNewMaterialReplacesThemAndSavesTheirAssemblies()
        {
            Exception failure = null;
            EventHandler onIdle = null;
            // The handler does nothing until the dialog is open, then unsubscribes before acting,
            // so it runs its work only once.
            onIdle = (s, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<ZALTERODlgChangeMaterial>().FirstOrDefault();
                if (dialog == null) return;
                System.Windows.Forms.Application.Idle -= onIdle;
                try
                {
                    var root = Find<TreeView>(dialog, "_cTree").Nodes.Cast<TreeNode>().Single();
                    // M8 is ticked directly under Top and S8 inside Sub; the M8 inside Sub stays
                    // unticked.
                    Node(root.Nodes, _m8 + ":1").Checked = true;
                    Node(Node(root.Nodes, "Assembly: Sub:3").Nodes, _s8 + ":2").Checked = true;
                    var materials = Find<ComboBox>(dialog, "_cMaterials");
                    materials.SelectedIndex = materials.FindStringExact("Brass");
                    Find<Button>(dialog, "_cOK").PerformClick();
                }
                catch (Exception exception) { failure = exception; dialog.Close(); }
            };
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            System.Windows.Forms.Application.Idle += onIdle;

            // The button is found through the application by its internal name, as a user's click
            // would reach it.
            _application.Button("UICADsysContentCenterMaterial").Execute();

            // An exception in the idle handler is stored and checked here, because throwing there
            // would escape into the message loop and not fail the test.
            Assert.Null(failure);
            // Each copy carries Brass and a display name of the part name plus _Brass, while the
            // original and the plate keep Steel and their .ipt display names.
            Assert.Equal(new[] { "material Brass", "display name " + _m8 + "_Brass", "content member" }, Lines(In("Lib", _m8 + "_Brass.ipt")));
            Assert.Equal(new[] { "material Brass", "display name " + _s8 + "_Brass", "content member" }, Lines(In("Lib", _s8 + "_Brass.ipt")));
            Assert.Equal(new[] { "material Steel", "display name " + _m8 + ".ipt", "content member" }, Lines(In("Lib", _m8 + ".ipt")));
            Assert.Equal(new[] { "material Steel", "display name Plate.ipt" }, Lines(In("Plate.ipt")));
            // the parents refer to the copies; the unchecked M8 in Sub.iam stays
            Assert.Equal(new[] { In("Plate.ipt"), In("Sub.iam"), In("Lib", _m8 + "_Brass.ipt") }, Lines(In("Top.iam")).Select(l => l.Substring("references ".Length)));
            // A replaced reference moves to the end of the list: in Top.iam M8 was first and its
            // copy is now last, and in Sub.iam the S8 copy follows the kept M8.
            Assert.Equal(new[] { In("Lib", _m8 + ".ipt"), In("Lib", _s8 + "_Brass.ipt") }, Lines(In("Sub.iam")).Select(l => l.Substring("references ".Length)));
            // IsRunning is false again once the command has finished.
            Assert.False(_command.IsRunning);
        }

        [Fact]
        public void ANewModelKeepsItsFolderAndIsWrittenAnewOverAStaleTempFile()
        {
            // the part already carries its material and so does its folder; a temp file of its new name is left over
            var part = Add(new StubPartDocument(_application, In("Steel", "T8-" + Id + "_Steel.ipt"), true, "Steel"));
            part.Save();
            // The leftover file has exactly the temp name the copy would use, so Replace has to
            // write over it.
            string temp = Path.Combine(Path.GetTempPath(), "T8-" + Id + "_Brass.ipt");
            File.WriteAllText(temp, "another part");
            try
            {
                // The node is built straight from a new occurrence in Top.iam, without the dialog.
                var node = new ZALTEROContentCenterNode(Occurrences(_top).Add(part), "T8", NodeType.ContentCenterFile);
                // Only the material suffix of the file name changes: Steel/T8-<id>_Steel.ipt maps
                // to Steel/T8-<id>_Brass.ipt, keeping a folder named after the old material.
                Assert.Equal(In("Steel", "T8-" + Id + "_Brass.ipt"), node.GetNewFileName("Brass"));
                // The node is placed in a TreeView before Replace, as it is in the dialog.
                new TreeView().Nodes.Add(node);

                node.Replace("Brass");

                // The written file holds the part's lines, not the "another part" text of the
                // stale file.
                Assert.Equal(new[] { "material Brass", "display name T8-" + Id + "_Brass", "content member" }, Lines(In("Steel", "T8-" + Id + "_Brass.ipt")));
            }
            finally { File.Delete(temp); }
        }

        [Fact]
        public void FlatTreeListsEveryContentCenterPartUnderTheRootAndKeepsTheChecks()
        {
            // The dialog is created but never shown; its tree and controls are read in place.
            using (var dialog = new ZALTERODlgChangeMaterial(_application))
            {
                var root = Find<TreeView>(dialog, "_cTree").Nodes.Cast<TreeNode>().Single();
                // In the hierarchical view only Sub and Top's M8 sit under the root; the plate is
                // left out.
                Assert.Equal(new[] { "Assembly: Sub:3", _m8 + ":1" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Node(Node(root.Nodes, "Assembly: Sub:3").Nodes, _s8 + ":2").Checked = true;

                // Unticking the box rebuilds the tree flat.
                Find<CheckBox>(dialog, "_cHierarchical").Checked = false;

                // The flat order is Sub's M8 and S8 around Top's M8, and the tick set on S8 before
                // the switch is kept on its new node.
                Assert.Equal(new[] { _m8 + ":1", _s8 + ":2", _m8 + ":1" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { false, true, false }, root.Nodes.Cast<TreeNode>().Select(n => n.Checked));
                // The combo items are material objects, compared here by their display names.
                Assert.Equal(new[] { "Brass", "Steel" }, Find<ComboBox>(dialog, "_cMaterials").Items.Cast<ZALTEROMaterial>().Select(m => m.DisplayName));
            }
        }
    }
}
