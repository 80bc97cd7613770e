/*
 * Tests the Rename Structures add-in's rename command end to end, on files written to a fresh
 * temporary folder. The constructor builds the assembly tree, saves every document so that it
 * exists on disk, activates ABTop and creates the command's button; Dispose releases the command
 * and deletes the folder. FireRename installs the dialog, presses the button and runs the test's
 * actions on the open ZALTERODlgRenameOptions from an Application.Idle handler before Execute
 * returns. The results are then read back from the saved files, whose lines after the first each
 * name a referenced path. A last test checks each ZALTEROListBoxEntry rule on its own.
 */
using Inventor.Stub;
using PelsaVel.Autodesk.Apps.Inventor;
using Rename.Structures.Inv;
using Rename.Structures.Inv.Commands;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using RenameAddIn = Rename.Structures.Inv.StandardAddInServer;
using RuleType = Rename.Structures.Inv.ZALTEROListBoxEntry.RemoveReplaceType;

namespace Inventor.Tests
{
    /// <summary>
    /// 023 on the stand-in: ABTop.iam holds ABPlate.ipt, the Content Center part Lib/Bolt.ipt and
    /// Sub/ABFrame.iam (ABRail.ipt twice and ABPlate.ipt again); ABTop, ABPlate and ABFrame have
    /// drawings. The rename button is fired with the licence refused, as Activate would make it,
    /// and the dialog is worked as a user would while it is shown.
    /// </summary>
    public class RenameTests : IDisposable
    {
        /// <summary>
        /// xUnit makes one instance per test, so each test gets its own folder under a new GUID.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "RenameTests", Guid.NewGuid().ToString("N"));
        private readonly StubApplication _application;
        private readonly RenameCommand _command;

        public RenameTests()
        {
            var addIn = StandIn.Activate<RenameAddIn>(out _application);
            var docs = (StubDocuments)_application.Documents;
            var plate = Add(new StubPartDocument(_application, Path.Combine(_dir, "ABPlate.ipt")));
            // The true flag makes Bolt the Content Center part, which the rename leaves in place
            // under its own name.
            var bolt = Add(new StubPartDocument(_application, Path.Combine(_dir, "Lib", "Bolt.ipt"), true));
            var rail = Add(new StubPartDocument(_application, Path.Combine(_dir, "Sub", "ABRail.ipt")));
            var frame = Add(new StubAssemblyDocument(_application, Path.Combine(_dir, "Sub", "ABFrame.iam")));
            var top = Add(new StubAssemblyDocument(_application, Path.Combine(_dir, "ABTop.iam")));
            // ABRail occurs twice, yet the rename must list it and reference it only once.
            Occurrences(frame).Add(rail);
            Occurrences(frame).Add(rail);
            Occurrences(frame).Add(plate);
            Occurrences(top).Add(plate);
            Occurrences(top).Add(bolt);
            Occurrences(top).Add(frame);
            Drawing("ABPlate.idw", plate);
            Drawing("ABTop.idw", top);
            Drawing(Path.Combine("Sub", "ABFrame.idw"), frame);
            // Saving writes every document to disk before any rename, so that the assertions can
            // read the files back.
            foreach (StubDocument document in docs)
            {
                document.Save();
            }
            // The rename works on the active document, so ABTop is activated before the button is
            // fired.
            top.Activate();

            _command = new RenameCommand(addIn);
            _command.CreateButton("Rename", "UICADsysRename", CommandTypesEnum.kFilePropertyEditCmdType, addIn.AddInGuid.ToString(),
                "Rename", "Rename", SystemIcons.Application, ButtonDisplayEnum.kDisplayTextInLearningMode);
        }

        public void Dispose()
        {
            _command.Dispose();
            Directory.Delete(_dir, true);
        }

        private T Add<T>(T document) where T : StubDocument
        {
            // Lib and Sub lie below the temporary folder, so each document's folder is created
            // before a save writes there.
            Directory.CreateDirectory(Path.GetDirectoryName(document.FullFileName));
            return (T)((StubDocuments)_application.Documents).Add(document);
        }

        private static StubComponentOccurrences Occurrences(StubAssemblyDocument assembly)
        {
            return (StubComponentOccurrences)assembly.ComponentDefinition.Occurrences;
        }

        private void Drawing(string name, StubDocument model)
        {
            // A drawing is a plain document of drawing type whose referenced document list holds
            // its model; the rename follows that reference to re-point it.
            Add(new StubDocument(_application, Path.Combine(_dir, name), DocumentTypeEnum.kDrawingDocumentObject)).ReferencedDocumentList.Add(model);
        }

        private string In(params string[] parts) => Path.Combine(new[] { _dir }.Concat(parts).ToArray());

        /// <summary>
        /// Searches nested controls too; Single fails the test if the name is missing or repeated.
        /// </summary>
        private static T Find<T>(Form dialog, string name) where T : Control => (T)dialog.Controls.Find(name, true).Single();

        /// <summary>
        /// Skips a saved file's first line, so only the reference lines are compared.
        /// </summary>
        private static string[] Lines(string file) => System.IO.File.ReadAllLines(file).Skip(1).ToArray();

        /// <summary>
        /// Fires the rename button; while the dialog is shown, user works it. Returns when the
        /// dialog has closed.
        /// </summary>
        private void FireRename(Action<Form> user, bool again = false)
        {
            Exception failure = null;
            EventHandler onIdle = null;
            // Execute does not return until the dialog closes, so the test's actions run from the
            // Idle event of its message loop; the handler unhooks itself at the first idle with
            // the dialog open, so the actions run only once.
            onIdle = (s, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<ZALTERODlgRenameOptions>().FirstOrDefault();
                if (dialog == null) return;
                System.Windows.Forms.Application.Idle -= onIdle;
                // A failure inside the dialog is kept and the dialog is closed, so that Execute
                // returns and the failure is rethrown instead of the test hanging.
                try { user(dialog); }
                catch (Exception exception) { failure = exception; dialog.Close(); }
            };
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The command's dialog as Start makes it; Mono's ListBox refuses a DataSource while its
            // SelectionMode is None, as the new-names list has it.
            // A later start keeps the dialog of the first, as the command does.
            if (!again)
            {
                var renameDialog = new ZALTERODlgRenameOptions(_command.AddIn);
                Find<ListBox>(renameDialog, "listBox_FileNames_New").SelectionMode = SelectionMode.One;
                // Reflection puts the prepared dialog into the command's private _actionDlg field,
                // so Start shows this dialog.
                typeof(RenameCommand).GetField("_actionDlg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_command, renameDialog);
            }
            System.Windows.Forms.Application.Idle += onIdle;
            _application.Button("UICADsysRename").Execute();
            // Wrapping the failure shows that it came from the actions worked in the dialog.
            if (failure != null) throw new Exception("in the dialog", failure);
        }

        [Fact]
        public void RenameRenamesTheModelsAndThenTheDrawingsIntoTheTargetFolderAndTheReferencesFollow()
        {
            string[] preview = null;
            FireRename(dialog =>
            {
                // Every new file goes below a folder named new; checkBox_iProp makes the new name
                // reach the Part Number iProperty, as checked at the end.
                Find<TextBox>(dialog, "textBox_NewPath").Text = In("new");
                Find<CheckBox>(dialog, "checkBox_iProp").Checked = true;
                // Cutting two characters from the front and appending _new turns ABPlate into
                // Plate_new, and ABRail becomes Rail, then Bar after the replace, then Bar_new.
                Find<TextBox>(dialog, "textBox_CutOffTo").Text = "2";
                Find<TextBox>(dialog, "textBox_AttachBack").Text = "_new";
                Find<TextBox>(dialog, "textBox_Replace_Old").Text = "Rail";
                Find<TextBox>(dialog, "textBox_Replace_New").Text = "Bar";
                Find<Button>(dialog, "button_AddReplace").PerformClick();
                var newNames = Find<ListBox>(dialog, "listBox_FileNames_New");
                // GetItemText gives each entry as displayed, which is its full new path.
                preview = newNames.Items.Cast<object>().Select(newNames.GetItemText).ToArray();
                Find<Button>(dialog, "button_OK").PerformClick();
            });

            // models children first, each once, then the drawings; the Content Center part keeps its name
            Assert.Equal(new[] { In("new", "Plate_new.ipt"), In("Lib", "Bolt.ipt"), In("new", "Sub", "Bar_new.ipt"), In("new", "Sub", "Frame_new.iam"),
                In("new", "Top_new.iam"), In("new", "Plate_new.idw"), In("new", "Top_new.idw"), In("new", "Sub", "Frame_new.idw") }, preview);
            // Frame_new.iam names Bar_new only once although ABRail occurs twice in it.
            Assert.Equal(new[] { "references " + In("new", "Sub", "Bar_new.ipt"), "references " + In("new", "Plate_new.ipt") }, Lines(In("new", "Sub", "Frame_new.iam")));
            Assert.Equal(new[] { In("new", "Plate_new.ipt"), In("Lib", "Bolt.ipt"), In("new", "Sub", "Frame_new.iam") },
                Lines(In("new", "Top_new.iam")).Select(l => l.Substring("references ".Length)));
            Assert.Equal(new[] { "references " + In("new", "Top_new.iam") }, Lines(In("new", "Top_new.idw")));
            Assert.Equal(new[] { "references " + In("new", "Sub", "Frame_new.iam") }, Lines(In("new", "Sub", "Frame_new.idw")));
            Assert.Equal(new[] { "references " + In("new", "Plate_new.ipt") }, Lines(In("new", "Plate_new.idw")));
            Assert.Equal("Plate_new", ((Document)_application.Documents.Open(In("new", "Plate_new.ipt"))).PropertySets["Design Tracking Properties"]["Part Number"].Value);
            // Bolt.ipt stays referenced in its old place, and no copy of it appears in the new
            // folder.
            Assert.False(System.IO.File.Exists(In("new", "Bolt.ipt")));
            Assert.False(_command.IsRunning);
        }

        [Fact]
        public void ASecondStartOnAnotherAssemblyRenamesItsModelsWithTheKeptPathAndRules()
        {
            // A second assembly outside ABTop's tree, saved so that it exists on disk.
            var lid = Add(new StubPartDocument(_application, Path.Combine(_dir, "CDLid.ipt")));
            var box = Add(new StubAssemblyDocument(_application, Path.Combine(_dir, "CDBox.iam")));
            Occurrences(box).Add(lid);
            lid.Save();
            box.Save();
            ((StubDocument)_application.Documents.Open(In("ABTop.iam"))).Activate();
            FireRename(dialog =>
            {
                Find<TextBox>(dialog, "textBox_NewPath").Text = In("new");
                Find<TextBox>(dialog, "textBox_AttachBack").Text = "_new";
                Find<Button>(dialog, "button_OK").PerformClick();
            });
            // Activating CDBox makes it the target of the second start.
            box.Activate();

            // With again set, FireRename keeps the first start's dialog, so only OK is pressed,
            // and the new path and the _new rule carry over from the first run.
            FireRename(dialog => Find<Button>(dialog, "button_OK").PerformClick(), again: true);

            Assert.True(System.IO.File.Exists(In("new", "CDLid_new.ipt")));
            Assert.Equal(new[] { "references " + In("new", "CDLid_new.ipt") }, Lines(In("new", "CDBox_new.iam")));
            Assert.False(System.IO.File.Exists(In("new", "CDLid.ipt")));
        }

        [Fact]
        public void OkWithTwoModelsOfOneNewNameMarksThemAndTwoDrawingsOfOneNewNameAreSkipped()
        {
            int rules = 0;
            string[] marked = null;
            bool stayedOpen = false;
            FireRename(dialog =>
            {
                Find<TextBox>(dialog, "textBox_NewPath").Text = In("new");
                // With radioButton_SamePaths, the results below all land directly in the new
                // folder, whatever subfolder the file came from.
                Find<RadioButton>(dialog, "radioButton_SamePaths").Checked = true;
                var cutOffBehind = Find<TextBox>(dialog, "textBox_CutOffBehind");
                cutOffBehind.Text = "3";
                cutOffBehind.Text = "2";
                // No focus change happens without a user, so OnLeave is raised through reflection;
                // the order list then holds a single rule.
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cutOffBehind, new object[] { EventArgs.Empty });
                var order = Find<ListBox>(dialog, "listBox_Order");
                rules = order.Items.Count;
                Find<Button>(dialog, "button_OK").PerformClick();
                // OK with clashing new names leaves DialogResult at None, so the dialog stays open
                // and marks the clashing models with RedDouble.
                stayedOpen = dialog.DialogResult == DialogResult.None;
                marked = Find<CheckedListBox>(dialog, "checkedListBox_FileNames_Old").Items.Cast<ZALTERODocument>()
                    .Where(d => d.RedDouble).Select(d => Path.GetFileName(d.OldFullName)).ToArray();

                // The cut rule is deleted and replaced by Plate to Frame, which makes ABPlate.ipt
                // into ABFrame.ipt, no longer clashing with ABFrame.iam, while ABPlate.idw and
                // Sub/ABFrame.idw both become ABFrame.idw in the shared folder.
                order.SelectedIndex = 0;
                Find<Button>(dialog, "button_Delete").PerformClick();
                Find<TextBox>(dialog, "textBox_Replace_Old").Text = "Plate";
                Find<TextBox>(dialog, "textBox_Replace_New").Text = "Frame";
                Find<Button>(dialog, "button_AddReplace").PerformClick();
                Find<Button>(dialog, "button_OK").PerformClick();
            });

            Assert.Equal(1, rules);
            Assert.True(stayedOpen);
            Assert.Equal(new[] { "ABPlate.ipt", "ABRail.ipt" }, marked);
            // the models are renamed; ABPlate.idw and Sub/ABFrame.idw would both be new/ABFrame.idw
            Assert.True(System.IO.File.Exists(In("new", "ABFrame.ipt")) && System.IO.File.Exists(In("new", "ABFrame.iam")));
            Assert.True(System.IO.File.Exists(In("new", "ABTop.idw")));
            Assert.False(System.IO.File.Exists(In("new", "ABFrame.idw")));
            // the skipped drawings are left as they were, on the old models
            Assert.Equal(new[] { "references " + In("ABPlate.ipt") }, Lines(In("ABPlate.idw")));
            Assert.Equal(new[] { "references " + In("Sub", "ABFrame.iam") }, Lines(In("Sub", "ABFrame.idw")));
        }

        [Fact]
        public void EachRuleDoesWhatItsHelpTextSays()
        {
            // Rule sets the value of a single-field rule; Replace builds a replace rule whose
            // value is the text to find and whose new value is always xyz.
            ZALTEROListBoxEntry Rule(ZALTEROListBoxEntry entry, string value) { entry.SetValue(value); return entry; }
            ZALTEROListBoxEntry Replace(RuleType type, bool caseSensitive, string old)
            {
                var entry = new ZALTEROListBoxReplaceEntry("Replace", 0, type, type.ToString(), caseSensitive, "");
                entry.SetValue(old);
                entry.SetNewValue("xyz");
                return entry;
            }
            // Each tuple traces one rule: cutting 3 from the front of abcdefg leaves defg, cutting
            // behind 5 keeps abcde, and First, Last or All choose which occurrences of bc in
            // abcabc are removed or replaced; the case-sensitive BC finds nothing, while the
            // case-insensitive BC replaces both.
            var examples = new List<(ZALTEROListBoxEntry Rule, string Old, string New)>
            {
                (Rule(new ZALTEROListBoxCutOffToEntry("Cut off front", 0), "3"), "abcdefg", "defg"),
                (Rule(new ZALTEROListBoxCutOffBehindEntity("Cut off behind", 0), "5"), "abcdefg", "abcde"),
                (Rule(new ZALTEROListBoxAttachForwardEntry("Attach in front", 0), "xyz"), "abc", "xyzabc"),
                (Rule(new ZALTEROListBoxAttachBackEntry("Attach behind", 0), "xyz"), "abc", "abcxyz"),
                (Rule(new ZALTEROListBoxRemoveEntry("Remove", 0, RuleType.First, "First", true, ""), "bc"), "abcabc", "aabc"),
                (Rule(new ZALTEROListBoxRemoveEntry("Remove", 0, RuleType.Last, "Last", true, ""), "bc"), "abcabc", "abca"),
                (Rule(new ZALTEROListBoxRemoveEntry("Remove", 0, RuleType.All, "All", true, ""), "bc"), "abcabc", "aa"),
                (Replace(RuleType.First, true, "bc"), "abcabc", "axyzabc"),
                (Replace(RuleType.Last, true, "bc"), "abcabc", "abcaxyz"),
                (Replace(RuleType.All, true, "bc"), "abcabc", "axyzaxyz"),
                (Replace(RuleType.All, true, "BC"), "abcabc", "abcabc"),
                (Replace(RuleType.All, false, "BC"), "abcabc", "axyzaxyz"),
            };

            Assert.All(examples, e => Assert.Equal(e.New, e.Rule.GetNewName(e.Old)));
            // examples[7] is the case-sensitive First replace; DisplayValue shows the text found,
            // its replacement and the type name passed in.
            Assert.Equal("Replace: bc -> xyz (First)", examples[7].Rule.DisplayValue);
        }
    }
}
