/*
 * Lets the user build an ordered list of renaming rules, choose a target folder and pick which
 * documents of the active model are renamed. Every rule edit goes into the BindingList behind the
 * order list box and then runs Changed, which clears duplicate marks and asks the rename action to
 * rebuild all new names. The OK button is enabled only when that rebuild succeeds and a target
 * path is set. RefreshModels creates the action and binds the document list that both file list
 * boxes share, so rule and path handlers have nothing to rebuild before it has run. The action
 * receives the dialog in its constructor, and the dialog offers public getters for the rule chain,
 * the old and new paths and the path mode.
 */
using PelsaVel.Framework.UI.WindowsForms.Controls;
using PelsaVel.Framework.UI.WPF.Dialogs;
using Pelsavel.Framework.UI.WindowsForms;
using Inventor;
using Rename.Structures.Inv;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application = Inventor.Application;
using BaseDialog = Pelsavel.Framework.UI.WindowsForms.BaseDialog;


namespace Rename.Structures.Inv
{
    /// <summary>
    /// Rename dialog hosted by the add-in. Its controls, localized texts and event subscriptions
    /// are set up in InitializeComponent at the end of the class.
    /// </summary>
    public class ZALTERODlgRenameOptions : BaseDialog
    {

        #region public
        /// <summary>
        /// InitializeComponent must run before any control is touched here. The order list box is
        /// then bound to a new, empty BindingList so that rules added later show up at once.
        /// </summary>
        public ZALTERODlgRenameOptions(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn)
        {
            _cFolderDlg = null;
            _cListBoxEntryMember = null;
            _cListBoxFileMemberNew = null;
            _bCheckChangeByProgramm = false;
            components = null;
            InitializeComponent();
            // The owner form comes from the host main window handle. Control.FromHandle gives null
            // when no control belongs to that handle, and the 'as' cast gives null for a non-Form,
            // so Parent can end up null.
            Parent = Control.FromHandle((IntPtr)addIn.InventorApplication.MainFrameHWND) as Form;
            _cAction = null;
            _addIn = addIn;

            // _iID is passed as the id of each new rule entry. It starts at zero for the empty
            // rule list.
            _iID = 0;
            // The up and down buttons get their glyphs from Unicode code points and not from the
            // resource file.
            button_Up.Text = char.ConvertFromUtf32(0x02c4);
            button_Down.Text = char.ConvertFromUtf32(0x02c5);


            _cListBoxEntryMember = new BindingList<ZALTEROListBoxEntry>();
            listBox_Order.DataSource = _cListBoxEntryMember;
            // DisplayMember and ValueMember name properties of ZALTEROListBoxEntry as strings, so
            // renaming those properties breaks the binding without a compile error.
            listBox_Order.DisplayMember = "DisplayValue";
            listBox_Order.ValueMember = "Id";

        }

        #endregion



        #region Constants
        /// <summary>
        /// Project name for which GetDesignProjectPath returns null, so no folder restriction
        /// applies to the target path.
        /// </summary>
        public const string T_Default_Prj = "Default";

        #endregion

        #region Enums
        /// <summary>
        /// Kind of a rule entry. For each of the four cut and attach kinds, an entry with the same
        /// label is updated in place when it exists; otherwise a new one is added.
        /// </summary>
        public enum ListBoxEntryType
        {
            CutOffBehind,

            CutOffTo,

            AttachForward,

            AttachBack,

            Remove,

            Replace,

            Undefined
        }
        #endregion

        #region Fields
        /// <summary>
        /// Rename action for the active document. It is null until RefreshModels runs, and
        /// CreateNames returns false while it is null.
        /// </summary>
        private ZALTERORenameModelsAction _cAction;
     
        /// <summary>
        /// Created on the first path selection and reused afterwards, so later openings start from
        /// the last chosen folder.
        /// </summary>
        private FolderBrowserDialog _cFolderDlg;
        /// <summary>
        /// Ordered rule list. GenerateNewNameByAllEntries applies the rules in this order, and the
        /// up and down buttons reorder it.
        /// </summary>
        private BindingList<ZALTEROListBoxEntry> _cListBoxEntryMember;
        /// <summary>
        /// Documents of the active model. Both file list boxes use it as their DataSource, so both
        /// show the same items at the same indices.
        /// </summary>
        private BindingList<ZALTERODocument> _cListBoxFileMemberNew;
        private int _iID;
        /// <summary>
        /// Set while the code itself changes check states, so the ItemCheck handler ignores those
        /// changes.
        /// </summary>
        private bool _bCheckChangeByProgramm;



        #endregion

        #region Properties
        public bool CopyDeselectedChecked => checkBox_Copy.Checked;

        public bool ChnageIpropChecked => checkBox_iProp.Checked;

        #endregion

        #region public

        /// <summary>
        /// Returns the folder that holds the active project file. Example: a project file
        /// C:\P\Demo.ipj gives C:\P. Returns null when there is no active project or when its name
        /// is Default.
        /// </summary>
        public string GetDesignProjectPath()
        {
            if (_addIn.InventorApplication.DesignProjectManager.ActiveDesignProject != null)
            {
                DesignProject actProject = _addIn.InventorApplication.DesignProjectManager.ActiveDesignProject;
                if (actProject.Name != T_Default_Prj)
                {
                    string pProjectFile = actProject.FullFileName;
                    int i = pProjectFile.LastIndexOf(Path.DirectorySeparatorChar);
                    return pProjectFile.Substring(0, i);
                }
            }
            return null;
        }
        /// <summary>
        /// Reads the active document into the dialog. It sets the old path from the document
        /// folder, creates a fresh action, binds the action's document list to both list boxes and
        /// syncs the check states both ways. The wait cursor and the status bar text are restored
        /// both on the early return and at the normal end.
        /// </summary>
        public void RefreshModels()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Keeps the current status bar text so it can be put back after reading.
            string bufTxt = _addIn.InventorApplication.StatusBarText;
            _addIn.InventorApplication.StatusBarText = Properties.Resources.StatusBarTextRead;
            string sDocName = _addIn.InventorApplication.ActiveDocument?.FullFileName;
            // With no document open, the action shows the message to open a part or assembly
            // first and its structure stays empty.
            if (sDocName == null) _cAction = new ZALTERORenameModelsAction(this, _addIn);
            // Without a document, or with an unsaved one (no file name), the method returns early,
            // after restoring the cursor and the status bar text.
            if (string.IsNullOrEmpty(sDocName)) { Cursor.Current = Cursors.Default; _addIn.InventorApplication.StatusBarText = bufTxt; return; }
            // The old path is the folder of the active document. Example: C:\A\B\part.ipt gives
            // C:\A\B.
            int iPos = sDocName.LastIndexOf(Path.DirectorySeparatorChar);
            string sDesignFolder = sDocName.Substring(0, iPos);
            textBox_OldPath.Text = sDesignFolder;
            
            // A new action replaces any earlier one, so names are built for the models just read.
            _cAction = new ZALTERORenameModelsAction(this, _addIn);
            _cListBoxFileMemberNew = _cAction.GetModelsAsBindingListWithDrawings();


            // A null list leaves both list boxes with their previous data source.
            if (_cListBoxFileMemberNew != null)
            {
                // The old-name list uses ContentCenterFile as its value member, while the new-name
                // list uses Id.
                checkedListBox_FileNames_Old.DataSource = _cListBoxFileMemberNew;
                checkedListBox_FileNames_Old.DisplayMember = "OldFullName";
                checkedListBox_FileNames_Old.ValueMember = "ContentCenterFile";

                listBox_FileNames_New.DataSource = _cListBoxFileMemberNew;
                listBox_FileNames_New.DisplayMember = "DisplayName";
                listBox_FileNames_New.ValueMember = "Id";
                // The check boxes are filled from each document's ShouldRename. If a target path or
                // some rules already exist, the new names are rebuilt at once.
                UpdateAllCheckboxes();
                if (!string.IsNullOrEmpty(textBox_NewPath.Text) || _cListBoxEntryMember.Count > 0)
                    Changed();
                // Hands each check state back to its document through ShouldDocumentRename, with
                // the dialog passed along.
                SetCheckedUncheckedtoDocuments();
            }

            Cursor.Current = Cursors.Default;
            _addIn.InventorApplication.StatusBarText = bufTxt;
        }

        /// <summary>
        /// Copies the check state of each row of the old-name list into its document. The flag
        /// stays raised for the whole loop.
        /// </summary>
        private void SetCheckedUncheckedtoDocuments()
        {
            if (checkedListBox_FileNames_Old.Items == null) return;
            _bCheckChangeByProgramm = true;
            for (int i = 0; i < checkedListBox_FileNames_Old.Items.Count; i++)
            {
                ZALTERODocument cItem = (ZALTERODocument)checkedListBox_FileNames_Old.Items[i];
                cItem.ShouldDocumentRename(checkedListBox_FileNames_Old.GetItemChecked(i), this);
            }

            _bCheckChangeByProgramm = false;
        }

        /// <summary>
        /// Sets each check box from the document's ShouldRename. SetItemChecked raises ItemCheck,
        /// which is why the flag is raised first. Without it, each call would toggle the document
        /// again through ChangeShouldRename.
        /// </summary>
        private void UpdateAllCheckboxes()
        {
            if (checkedListBox_FileNames_Old.Items == null) return;
            _bCheckChangeByProgramm = true;
            for (int i = 0; i < checkedListBox_FileNames_Old.Items.Count; i++)
            {
                ZALTERODocument cItem = (ZALTERODocument)checkedListBox_FileNames_Old.Items[i];
                checkedListBox_FileNames_Old.SetItemChecked(i, cItem.ShouldRename);
            }

            _bCheckChangeByProgramm = false;
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// A duplicate new name blocks OK: the clashing rows are marked and the dialog stays open.
        /// Otherwise the settings are saved, DialogResult is set and the rename runs before the
        /// form closes. The button is enabled only after CreateNames succeeded, which needs a
        /// non-null action.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (ColoringDoubles(_cAction.CheckDubleNames())) return;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            _cAction.RenameAction();
        }

        /// <summary>
        /// Asks the action to rebuild all new names. It returns false when there is no action yet
        /// or when the action reports a failure, and either case keeps OK disabled.
        /// </summary>
        private bool CreateNames()
        {
            if (_cAction == null) return false;
            bool allOK = _cAction.CreateNewNames();
            return allOK;
        }

        /// <summary>
        /// Reload discards setting changes made in this session, such as LastExportPath set by the
        /// path selection.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Reload();
        }


        /// <summary>
        /// Finds an existing cut or attach entry by its type and label text. Returns null when none
        /// exists yet.
        /// </summary>
        private ZALTEROListBoxEntry GetEntry(ListBoxEntryType cEntryType, string sLabel_Text)
        {
            // Remove and Replace rules are never looked up: several of them may coexist.
            if (cEntryType == ListBoxEntryType.Remove || cEntryType == ListBoxEntryType.Replace
                || cEntryType == ListBoxEntryType.Undefined) return null;

            return _cListBoxEntryMember.FirstOrDefault(e => e.Type == cEntryType
                                                                    && e.Name == sLabel_Text);
        }
        /// <summary>
        /// Appends the rule at the end of the list, so a new rule is applied last. The id counter
        /// advances before the names are rebuilt.
        /// </summary>
        private void AddEntryToOrderBox(ZALTEROListBoxEntry cEntry)
        {
            _cListBoxEntryMember.Add(cEntry);
            _iID++;

            Changed();
        }

        /// <summary>
        /// Runs when a cut or attach text box loses focus. Empty text removes the first entry of
        /// that type whose display text starts with the label. A non-empty text that equals the
        /// stored value returns early with no rebuild. Every other case ends in Changed.
        /// </summary>
        private void RemoveEntryForEmptyText(string sLabelText, string sValue, ListBoxEntryType cType)
        {
            if (string.IsNullOrEmpty(sValue))
            {
                foreach (ZALTEROListBoxEntry cEntry in _cListBoxEntryMember)
                {
                    if (cEntry.DisplayValue.StartsWith(sLabelText)
                        && cEntry.Type == cType)
                    {
                        // The break right after Remove also ends the foreach before the changed
                        // list would be enumerated further.
                        _cListBoxEntryMember.Remove(cEntry);
                        _iID--;
                        break;
                    }
                }
            }
            else
            {
                ZALTEROListBoxEntry cCompare = GetEntry(cType, sLabelText);
                // An equal value means TextChanged has already rebuilt the names for this text.
                if (cCompare.GetValue().Equals(sValue)) return;
            }
            Changed();
        }
        /// <summary>
        /// Erstellt mit Hilfe der Einträge in der Listbox aus dem alten Namen den neuen Namen
        /// </summary>
        public string GenerateNewNameByAllEntries(string sOldName)
        {
            // Each rule gets the result of the one before it, in list order, and an empty list
            // returns the old name unchanged. Example, going by the help examples: AttachForward
            // xyz and then CutOffTo 3 turn abc into xyzabc and then back into abc.
            foreach (ZALTEROListBoxEntry cEntry in _cListBoxEntryMember)
            {
                sOldName = cEntry.GetNewName(sOldName);
            }
            return sOldName;
        }

        public string GetNewPath()
        {
            return textBox_NewPath.Text;
        }

        public string GetOldParentPath()
        {
            return textBox_OldPath.Text;
        }

        /// <summary>
        /// True when the relative-path option is chosen. The only other option in that group is the
        /// same-path one.
        /// </summary>
        public bool IsKeepRelativePath()
        {
            return radioButton_RelativePaths.Checked;
        }

        /// <summary>
        /// Stores the new text in the existing entry, so the entry keeps its place in the order.
        /// ResetItem raises a change for that index so that the list box redraws the entry's
        /// display text.
        /// </summary>
        private void TextHasChanged(ZALTEROListBoxEntry cEntry, string sText)
        {
            cEntry.SetValue(sText);
            StandardAddInServer._logger.Info(string.Format("{0} TextChanged: DisplayValue: {1}", cEntry.Name, cEntry.DisplayValue));
            int i = _cListBoxEntryMember.IndexOf(cEntry);
            _cListBoxEntryMember.ResetItem(i);
            Changed();
        }


        /// <summary>
        /// Entfernt alle Zeichen, die für einen Dateinamen nicht gültig sind
        /// </summary>
        private string ConvertToValidChars(string sText)
        {
            // Removes every character the platform rejects in file names. Example on Windows:
            // "a:b" becomes "ab".
            char[] aInvalidChars = System.IO.Path.GetInvalidFileNameChars();
            for (int i = 0; i < aInvalidChars.Length; i++)
            {
                sText = sText.Replace(aInvalidChars[i].ToString(), string.Empty);
            }
            return sText;
        }

        /// <summary>
        /// OK is enabled only when a target path is set and the caller reports success. Both
        /// operands are plain booleans, so the non-short-circuit &amp; gives the same result as
        /// &amp;&amp;.
        /// </summary>
        private void EnableOKButton(bool bEnable)
        {
            if (!string.IsNullOrEmpty(textBox_NewPath.Text) & bEnable)
                button_OK.Enabled = true;
            else
                button_OK.Enabled = false;
        }
        #endregion

        #region Textbox Events

        /// <summary>
        /// Only text that parses as a whole number is kept; "-2" also parses. Other text clears the
        /// box, which raises this handler once more with an empty string, and that second Clear
        /// changes nothing. An emptied rule is not removed here but when the box loses focus.
        /// </summary>
        private void textBox_CutOffTo_TextChanged(object sender, EventArgs e)

        {
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffTo_TextChanged() called"));

            if (!long.TryParse(textBox_CutOffTo.Text, out long iResult))
            {
                textBox_CutOffTo.Clear();
                return;
            }

            // An existing entry is updated in place, so its position in the order list stays.
            // Otherwise a new entry is appended with the current id.
            ZALTEROListBoxEntry cEntry = GetEntry(ListBoxEntryType.CutOffTo, label_CutOffTo.Text);
            if (cEntry != null)
            {
                TextHasChanged(cEntry, textBox_CutOffTo.Text);
            }
            else
            {
                cEntry = new ZALTEROListBoxCutOffToEntry(label_CutOffTo.Text, _iID);
                cEntry.SetValue(textBox_CutOffTo.Text);
                AddEntryToOrderBox(cEntry);
            }
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffTo_TextChanged() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Same flow as the CutOffTo handler, for the rule that keeps only the leading characters,
        /// as its help example shows.
        /// </summary>
        private void textBox_CutOffBehind_TextChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffBehind_TextChanged() called"));

            if (!long.TryParse(textBox_CutOffBehind.Text, out long iResult))
            {
                textBox_CutOffBehind.Clear();
                return;
            }
            ZALTEROListBoxEntry cEntry = GetEntry(ListBoxEntryType.CutOffBehind, label_CutOffBehind.Text);
            if (cEntry != null)
            {
                TextHasChanged(cEntry, textBox_CutOffBehind.Text);
            }
            else
            {
                cEntry = new ZALTEROListBoxCutOffBehindEntity(label_CutOffBehind.Text, _iID);
                cEntry.SetValue(textBox_CutOffBehind.Text);
                AddEntryToOrderBox(cEntry);
            }
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffBehind_TextChanged()) done"));
            StandardAddInServer._logger.Info(string.Format(""));

        }

        /// <summary>
        /// When characters were stripped, assigning Text raises this handler again inside the first
        /// call. The inner call adds or updates the entry, and the outer call then finds that entry
        /// and sets the same text again. An empty text still creates an entry, which is removed
        /// only when the box loses focus.
        /// </summary>
        private void textBox_AttachForward_TextChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_AttachForward_TextChanged() called"));

            textBox_AttachForward.Text = ConvertToValidChars(textBox_AttachForward.Text);

            ZALTEROListBoxEntry cEntry = GetEntry(ListBoxEntryType.AttachForward, label_AttachForward.Text);
            if (cEntry != null)
            {
                TextHasChanged(cEntry, textBox_AttachForward.Text);
            }
            else
            {
                cEntry = new ZALTEROListBoxAttachForwardEntry(label_AttachForward.Text, _iID);
                cEntry.SetValue(textBox_AttachForward.Text);
                AddEntryToOrderBox(cEntry);
            }
            StandardAddInServer._logger.Info(string.Format("textBox_AttachForward_TextChanged() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Same flow as the AttachForward handler, for text appended at the end of the name.
        /// </summary>
        private void textBox_AttachBack_TextChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_AttachBack_TextChanged() called"));

            textBox_AttachBack.Text = ConvertToValidChars(textBox_AttachBack.Text);

            ZALTEROListBoxEntry cEntry = GetEntry(ListBoxEntryType.AttachBack, label_AttachBack.Text);
            if (cEntry != null)
            {
                TextHasChanged(cEntry, textBox_AttachBack.Text);
            }
            else
            {
                cEntry = new ZALTEROListBoxAttachBackEntry(label_AttachBack.Text, _iID);
                cEntry.SetValue(textBox_AttachBack.Text);
                AddEntryToOrderBox(cEntry);
            }
            StandardAddInServer._logger.Info(string.Format("textBox_AttachBack_TextChanged()) done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// A Remove rule is not created while typing. The text only enables its options and the add
        /// button.
        /// </summary>
        private void textBox_Remove_TextChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_Remove_TextChanged() called"));
            if (string.IsNullOrEmpty(textBox_Remove.Text))
            {
                groupBox_Remove.Enabled = false;
                checkBox_RemoveCaseSensitive.Enabled = false;
                button_AddRemove.Enabled = false;
            }
            else
            {
                groupBox_Remove.Enabled = true;
                checkBox_RemoveCaseSensitive.Enabled = true;
                button_AddRemove.Enabled = true;
            }
            StandardAddInServer._logger.Info(string.Format("textBox_Remove_TextChanged() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Like the Remove box, the old text only enables the Replace options and the add button.
        /// The rule is built when the button is clicked.
        /// </summary>
        private void textBox_Replace_Old_TextChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_Replace_Old_TextChanged() called"));

            if (string.IsNullOrEmpty(textBox_Replace_Old.Text))
            {
                groupBox_Replace.Enabled = false;
                checkBox_ReplaceCaseSensitive.Enabled = false;
                button_AddReplace.Enabled = false;
            }
            else
            {
                groupBox_Replace.Enabled = true;
                checkBox_ReplaceCaseSensitive.Enabled = true;
                button_AddReplace.Enabled = true;
            }
            StandardAddInServer._logger.Info(string.Format("textBox_Replace_Old_TextChanged() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Only cleans the replacement text. The Replace entry reads it when the add button is
        /// clicked.
        /// </summary>
        private void textBox_Replace_New_TextChanged(object sender, EventArgs e)
        {
            textBox_Replace_New.Text = ConvertToValidChars(textBox_Replace_New.Text);
        }

        /// <summary>
        /// Leaving the box is the point where an emptied CutOffTo rule is dropped from the order
        /// list.
        /// </summary>
        private void textBox_CutOffTo_Leave(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffTo_Leave() called"));

            RemoveEntryForEmptyText(label_CutOffTo.Text, textBox_CutOffTo.Text, ListBoxEntryType.CutOffTo);
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffTo_Leave() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Same as above, for the CutOffBehind rule.
        /// </summary>
        private void textBox_CutOffBehind_Leave(object sender, EventArgs e)
        {

            StandardAddInServer._logger.Info(string.Format("textBox_CutOffBehind_Leave() called"));

            RemoveEntryForEmptyText(label_CutOffBehind.Text, textBox_CutOffBehind.Text, ListBoxEntryType.CutOffBehind);
            StandardAddInServer._logger.Info(string.Format("textBox_CutOffBehind_Leave() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Same handling on focus loss, for the AttachForward rule.
        /// </summary>
        private void textBox_AttachForward_Leave(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_AttachForward_Leave() called"));

            RemoveEntryForEmptyText(label_AttachForward.Text, textBox_AttachForward.Text,
                ListBoxEntryType.AttachForward);
            StandardAddInServer._logger.Info(string.Format("textBox_AttachForward_Leave() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }


        /// <summary>
        /// Same handling on focus loss, for the AttachBack rule.
        /// </summary>
        private void textBox_AttachBack_Leave(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("textBox_AttachBack_Leave() called"));

            RemoveEntryForEmptyText(label_AttachBack.Text, textBox_AttachBack.Text,
                ListBoxEntryType.AttachBack);
            StandardAddInServer._logger.Info(string.Format("textBox_AttachBack_Leave() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }
        #endregion

        #region Buttons

        /// <summary>
        /// Moves the selected rule one place up; index 0 or no selection (-1) does nothing. The
        /// list box is bound to the BindingList, so their indices match. Removing the rule and
        /// inserting it at its predecessor's index swaps the two. Example: [A,B,C] with C selected
        /// gives iAim 1; removal leaves [A,B], and the insert gives [A,C,B].
        /// </summary>
        private void button_Up_Click(object sender, EventArgs e)
        {
            int iSelectedIndex = listBox_Order.SelectedIndex;
            if (iSelectedIndex < 1) return;

            ZALTEROListBoxEntry cSelectedItem = (ZALTEROListBoxEntry)listBox_Order.Items[iSelectedIndex];
            ZALTEROListBoxEntry cPreItem = (ZALTEROListBoxEntry)listBox_Order.Items[iSelectedIndex - 1];

            int iAim = _cListBoxEntryMember.IndexOf(cPreItem);
            _cListBoxEntryMember.Remove(cSelectedItem);
            _cListBoxEntryMember.Insert(iAim, cSelectedItem);

            // Keeps the moved rule selected, so repeated clicks move it further.
            listBox_Order.SetSelected(iSelectedIndex - 1, true);

            // A new order gives new names, so the names are rebuilt. Unlike Changed, this path
            // leaves the duplicate marks as they are.
            EnableOKButton(CreateNames());
        }

        /// <summary>
        /// Moves the selected rule one place down by moving the following rule in front of it; the
        /// last index and no selection do nothing. Example: [A,B,C] with A selected gives iAim 0; B
        /// is removed and inserted at 0, which gives [B,A,C].
        /// </summary>
        private void button_Down_Click(object sender, EventArgs e)
        {
            int iSelectedIndex = listBox_Order.SelectedIndex;
            int iMaxIndex = listBox_Order.Items.Count - 1;
            if (iSelectedIndex < 0 || iSelectedIndex > iMaxIndex - 1) return;

            ZALTEROListBoxEntry cSelectedItem = (ZALTEROListBoxEntry)listBox_Order.Items[iSelectedIndex];
            ZALTEROListBoxEntry cAfterItem = (ZALTEROListBoxEntry)listBox_Order.Items[iSelectedIndex + 1];

            int iAim = _cListBoxEntryMember.IndexOf(cSelectedItem);
            _cListBoxEntryMember.Remove(cAfterItem);
            _cListBoxEntryMember.Insert(iAim, cAfterItem);

            listBox_Order.SetSelected(iSelectedIndex + 1, true);
            EnableOKButton(CreateNames());
        }


        /// <summary>
        /// Up, down and delete can only be used while a rule is selected.
        /// </summary>
        private void listBox_Order_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_Order.SelectedIndex == -1)
            {
                button_Down.Enabled = false;
                button_Up.Enabled = false;
                button_Delete.Enabled = false;
            }
            else
            {
                button_Up.Enabled = true;
                button_Down.Enabled = true;
                button_Delete.Enabled = true;
            }
        }

        /// <summary>
        /// Lets the user pick the target folder. With an active, non-default project the browser
        /// starts in the project folder. Otherwise it starts in the last export path the first time
        /// and in the previous choice after that. A folder outside the project clears the target
        /// path and shows an error.
        /// </summary>
        private void button_SelectPath_Click(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("button_SelectPath_Click() called"));

            if (_cFolderDlg == null)
            {
                _cFolderDlg = new FolderBrowserDialog();
                _cFolderDlg.Description = Properties.Resources.FolderDlgDesc;
                _cFolderDlg.ShowNewFolderButton = true;
                _cFolderDlg.SelectedPath = Properties.Settings.Default.LastExportPath;
            }
            // Read on every click, so a project change since the last click is taken into account.
            string sProjectDir = GetDesignProjectPath();
            if (sProjectDir != null)
            {
                _cFolderDlg.SelectedPath = sProjectDir;
            }


            DialogResult res = _cFolderDlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                if (sProjectDir != null)
                {
                    // Example for project C:\P: C:\P and C:\P\Out are accepted, while C:\PX fails
                    // because the prefix test includes the separator.
                    string sPath = _cFolderDlg.SelectedPath;
                    // With an active project, the target must be the project folder or lie under it.
                    if (sPath == sProjectDir || sPath.StartsWith(sProjectDir + Path.DirectorySeparatorChar))
                    {
                        textBox_NewPath.Text = _cFolderDlg.SelectedPath;
                        Properties.Settings.Default.LastExportPath = _cFolderDlg.SelectedPath;
                        EnableOKButton(CreateNames());
                    }
                    else
                    {
                        // A rejected folder empties the target path before the message is shown.
                        textBox_NewPath.Text = string.Empty;
                        StandardAddInServer.MsgBox(Properties.Resources.ErrorWrongPath);
                    }
                }
                else
                {
                    textBox_NewPath.Text = _cFolderDlg.SelectedPath;
                    Properties.Settings.Default.LastExportPath = _cFolderDlg.SelectedPath;
                    EnableOKButton(CreateNames());
                }
            }
            StandardAddInServer._logger.Info(string.Format("button_SelectPath_Click() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Common refresh after any rule or option change: old duplicate marks are cleared first,
        /// then the names are rebuilt and OK follows the result.
        /// </summary>
        private void Changed()
        {
            ResetDouble();
            EnableOKButton(CreateNames());
        }

        /// <summary>
        /// Builds a Remove rule from the current text and options. The checked radio button's text
        /// is passed as the direction, and the case check box text is passed only when the box is
        /// checked. The RemoveReplaceType stays Undefined if none of the three radio buttons is
        /// checked.
        /// </summary>
        private void button_AddRemove_Click(object sender, EventArgs e)
        {
            string sDirection = groupBox_Remove.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text;
            string sCaseSensitive = string.Empty;
            if (checkBox_RemoveCaseSensitive.Checked)
                sCaseSensitive = checkBox_RemoveCaseSensitive.Text;
            ZALTEROListBoxEntry.RemoveReplaceType iType = ZALTEROListBoxEntry.RemoveReplaceType.Undefined;
            if (radioButton_RemoveAll.Checked)
                iType = ZALTEROListBoxEntry.RemoveReplaceType.All;
            else if (radioButton_RemoveFirst.Checked)
                iType = ZALTEROListBoxEntry.RemoveReplaceType.First;
            else if (radioButton_RemoveLast.Checked)
                iType = ZALTEROListBoxEntry.RemoveReplaceType.Last;


            // The options are disabled again. Clearing the text below keeps them disabled through
            // textBox_Remove_TextChanged.
            groupBox_Remove.Enabled = false;
            checkBox_RemoveCaseSensitive.Enabled = false;
            button_AddRemove.Enabled = false;

            ZALTEROListBoxEntry cEntry = new ZALTEROListBoxRemoveEntry(label_Remove.Text, _iID,
                                                               iType,
                                                               sDirection,
                                                               checkBox_RemoveCaseSensitive.Checked,
                                                               sCaseSensitive);

            cEntry.SetValue(textBox_Remove.Text);
            // Clearing the box lets the same text be added again as a separate rule, since several
            // Remove rules may coexist.
            textBox_Remove.Text = string.Empty;
            AddEntryToOrderBox(cEntry);
        }

        /// <summary>
        /// Same steps as the Remove button. The replacement text is stored with SetNewValue, and
        /// both text boxes are cleared afterwards.
        /// </summary>
        private void button_AddReplace_Click(object sender, EventArgs e)
        {
            string sDirection = groupBox_Replace.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked).Text;
            string sCaseSensitive = string.Empty;
            if (checkBox_ReplaceCaseSensitive.Checked)
                sCaseSensitive = checkBox_ReplaceCaseSensitive.Text;

            ZALTEROListBoxEntry.RemoveReplaceType iType = ZALTEROListBoxEntry.RemoveReplaceType.Undefined;
            if (radioButton_ReplaceAll.Checked)
                iType = ZALTEROListBoxEntry.RemoveReplaceType.All;
            else if (radioButton_ReplaceFirst.Checked)
                iType = ZALTEROListBoxEntry.RemoveReplaceType.First;
            else if (radioButton_ReplaceLast.Checked)
                iType = ZALTEROListBoxEntry.RemoveReplaceType.Last;

            groupBox_Replace.Enabled = false;
            checkBox_ReplaceCaseSensitive.Enabled = false;
            button_AddReplace.Enabled = false;
            ZALTEROListBoxReplaceEntry cEntry = new ZALTEROListBoxReplaceEntry(label_Replace.Text, _iID,
                                                                       iType, sDirection,
                                                                       checkBox_ReplaceCaseSensitive.Checked,
                                                                       sCaseSensitive);
            cEntry.SetValue(textBox_Replace_Old.Text);
            cEntry.SetNewValue(textBox_Replace_New.Text);
            textBox_Replace_Old.Text = string.Empty;
            textBox_Replace_New.Text = string.Empty;
            AddEntryToOrderBox(cEntry);
        }

        /// <summary>
        /// Deletes the selected rule and clears the text box it came from. Clearing a cut box
        /// raises TextChanged, where the empty text fails parsing and nothing else happens.
        /// Clearing an attach box finds the entry and sets it to empty, which runs Changed before
        /// the entry is removed.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            ZALTEROListBoxEntry cItem = (ZALTEROListBoxEntry)listBox_Order.SelectedItem;
            if (cItem is ZALTEROListBoxAttachBackEntry)
                textBox_AttachBack.Text = string.Empty;
            else if (cItem is ZALTEROListBoxAttachForwardEntry)
                textBox_AttachForward.Text = string.Empty;
            else if (cItem is ZALTEROListBoxCutOffBehindEntity)
                textBox_CutOffBehind.Text = string.Empty;
            else if (cItem is ZALTEROListBoxCutOffToEntry)
                textBox_CutOffTo.Text = string.Empty;
            else if (cItem is ZALTEROListBoxRemoveEntry)
                textBox_Remove.Text = string.Empty;
            else if (cItem is ZALTEROListBoxReplaceEntry cReplaceEntry)
            {
                textBox_Replace_New.Text = string.Empty;
                textBox_Replace_Old.Text = string.Empty;
            }
            else
                StandardAddInServer._logger.Error(string.Format("not a correct entry:  name: {0}", cItem.DisplayValue));

            // The entry is removed after the text box reset, so the handlers above could still
            // find it. The id counter is not changed here.
            _cListBoxEntryMember.Remove(cItem);

            // Changed runs again after the removal, so the names no longer include the deleted
            // rule.
            Changed();
        }

        /// <summary>
        /// The help buttons show fixed examples prefixed with the localized label text, so the
        /// wording follows the current UI language.
        /// </summary>
        private void button_HelpCutOffFront_Click(object sender, EventArgs e)
        {
            StandardAddInServer.MsgBox(string.Format("{0}: 3 {1}         abcdefg ---> defg",
                label_CutOffTo.Text, Environment.NewLine), false, Properties.Resources.Example);
        }

        private void button_HelpCutOffBehind_Click(object sender, EventArgs e)
        {
            StandardAddInServer.MsgBox(string.Format("{0}: 5 {1}         abcdefg ---> abcde",
                label_CutOffBehind.Text, Environment.NewLine), false, Properties.Resources.Example);
        }

        private void button_HelpAttachForward_Click(object sender, EventArgs e)
        {
            StandardAddInServer.MsgBox(string.Format("{0}: xyz {1}         abc ---> xyzabc",
                label_AttachForward.Text, Environment.NewLine), false, Properties.Resources.Example);

        }

        private void button_HelpAttachBack_Click(object sender, EventArgs e)
        {
            StandardAddInServer.MsgBox(string.Format("{0}: xyz {1}         abc ---> abcxyz",
                label_AttachBack.Text, Environment.NewLine), false, Properties.Resources.Example);
        }

        private void button_HelpRemove_Click(object sender, EventArgs e)
        {
            // Lists the first, last and all variants on separate lines, using the radio button
            // texts as captions.
            StandardAddInServer.MsgBox(string.Format("{0}: bc " +
                "{1}   {2}:      abcabc ---> aabc" +
                "{3}   {4}:      abcabc ---> abca" +
                "{5}   {6}:      abcabc ---> aa",
                label_Remove.Text, Environment.NewLine, radioButton_RemoveFirst.Text,
                Environment.NewLine, radioButton_RemoveLast.Text, Environment.NewLine, radioButton_RemoveAll.Text)
                , false, Properties.Resources.Example);
        }

        private void button_HelpReplace_Click(object sender, EventArgs e)
        {
            StandardAddInServer.MsgBox(string.Format("{0}:    {1} bc   {2} xyz " +
                "{3}   {4}:       abcabc ---> axyzabc" +
                "{5}   {6}:       abcabc ---> abcaxyz" +
                "{7}   {8}:       abcabc ---> axyzaxyz",
                label_Replace.Text, label_ReplaceOld.Text, label_ReplaceNew.Text, Environment.NewLine,
                radioButton_ReplaceFirst.Text, Environment.NewLine, radioButton_ReplaceLast.Text, Environment.NewLine,
                radioButton_ReplaceAll.Text)
                , false, Properties.Resources.Example);
        }

        #endregion

        /// <summary>
        /// Wired to the relative-path radio button. It fires on both check and uncheck, so each
        /// switch of the path mode runs Changed.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("radioButton1_CheckedChanged() called"));

            Changed();
            StandardAddInServer._logger.Info(string.Format("radioButton1_CheckedChanged() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// User clicks toggle the rename flag of the selected document. For a document whose
        /// ContentCenterFile is true, NewValue is reset to CurrentValue, so its check box never
        /// changes. Changes made by the code are ignored through the flag.
        /// </summary>
        private void checkedListBox_FileNames_Old_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (_bCheckChangeByProgramm) return;
            ZALTERODocument cDoc = (ZALTERODocument)checkedListBox_FileNames_Old.SelectedItem;
            if (!cDoc.ContentCenterFile)
                cDoc.ChangeShouldRename(this);
            else
            {
                e.NewValue = e.CurrentValue;
            }
        }

        private void checkedListBox_FileNames_Old_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the rename flag of every document, then refreshes the check boxes from the
        /// documents.
        /// </summary>
        private void button_DeselectAll_Click(object sender, EventArgs e)
        {
            foreach (ZALTERODocument cDoc in _cListBoxFileMemberNew)
            {
                cDoc.ShouldDocumentRename(false, this);
            }
            UpdateAllCheckboxes();
        }

        /// <summary>
        /// Sets the rename flag document by document in list order and stops at the first one for
        /// which ShouldDocumentRename returns false. The documents after it keep their state. In
        /// either case the check boxes are then refreshed from the documents.
        /// </summary>
        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            foreach (ZALTERODocument cDoc in _cListBoxFileMemberNew)
            {
                if (!cDoc.ShouldDocumentRename(true, this))
                {
                    break;
                }
            }
            UpdateAllCheckboxes();
        }

        private void OnAboutClicked(object sender, System.EventArgs e)
        {
            AboutDialog.ShowDialog(Properties.Resources.Name, Properties.Resources.Description, _addIn.Version, _addIn.AppIcon, _addIn);
        }

        private void checkBox_Copy_CheckedChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void checkBox_iProp_CheckedChanged(object sender, EventArgs e)
        {
            Changed();
        }

        /// <summary>
        /// Choosing the same-path option marks name clashes at once, and leaving it clears the
        /// marks.
        /// </summary>
        private void radioButton_SamePaths_CheckedChanged(object sender, EventArgs e)
        {
            StandardAddInServer._logger.Info(string.Format("radioButton_SamePaths_CheckedChanged() called"));

            if (radioButton_SamePaths.Checked)
                ColoringDoubles(_cAction.CheckDubleNames());
            else
                ResetDouble();
            StandardAddInServer._logger.Info(string.Format("radioButton_SamePaths_CheckedChanged() done"));
            StandardAddInServer._logger.Info(string.Format(""));
        }

        /// <summary>
        /// Clears every red duplicate mark, and repaints only when at least one mark was set.
        /// </summary>
        private void ResetDouble()
        {
            if (checkedListBox_FileNames_Old.Items.Cast<ZALTERODocument>().Where(d => d.RedDouble).Any())
            {
                foreach (ZALTERODocument cDoc in checkedListBox_FileNames_Old.Items.Cast<ZALTERODocument>().Where(d => d.RedDouble))
                {
                    cDoc.RedDouble = false;
                }
                checkedListBox_FileNames_Old.Refresh();
            }
        }

        /// <summary>
        /// Marks every document whose new display name equals the given name, selects the first of
        /// them, scrolls it to the top and returns true. A null name means there is no duplicate
        /// and returns false with nothing changed.
        /// </summary>
        private bool ColoringDoubles(string doubleName)
        {
            if (doubleName != null)
            {
                // The query is lazy, so FirstOrDefault below runs it again after the marks have
                // been set.
                var doubles = checkedListBox_FileNames_Old.Items.Cast<ZALTERODocument>().Where(d => d.DisplayName == doubleName);
                foreach (var model in doubles)
                {
                    model.RedDouble = true;
                }

                checkedListBox_FileNames_Old.SelectedItem = doubles.FirstOrDefault();
                // Setting TopIndex to the selected index makes the first duplicate the top visible
                // row.
                checkedListBox_FileNames_Old.TopIndex = checkedListBox_FileNames_Old.SelectedIndex;
                checkedListBox_FileNames_Old.Refresh();
                return true;
            }
            return false;
        }

        #region Designer

        /// <summary>
        /// Container that owns the binding sources. It is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ListBox listBox_Order;
        private System.Windows.Forms.Button button_Up;
        private System.Windows.Forms.RadioButton radioButton_RemoveFirst;
        private System.Windows.Forms.RadioButton radioButton_RemoveLast;
        private System.Windows.Forms.RadioButton radioButton_RemoveAll;
        private System.Windows.Forms.GroupBox groupBox_Remove;
        private System.Windows.Forms.GroupBox groupBox_Replace;
        private System.Windows.Forms.RadioButton radioButton_ReplaceFirst;
        private System.Windows.Forms.RadioButton radioButton_ReplaceAll;
        private System.Windows.Forms.RadioButton radioButton_ReplaceLast;
        private System.Windows.Forms.TextBox textBox_Replace_Old;
        private System.Windows.Forms.TextBox textBox_Remove;
        private System.Windows.Forms.TextBox textBox_AttachBack;
        private System.Windows.Forms.TextBox textBox_AttachForward;
        private System.Windows.Forms.TextBox textBox_CutOffTo;
        private System.Windows.Forms.TextBox textBox_CutOffBehind;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_NewPath;
        private System.Windows.Forms.TextBox textBox_OldPath;
        private System.Windows.Forms.Button button_HelpReplace;
        private System.Windows.Forms.Button button_HelpRemove;
        private System.Windows.Forms.Button button_HelpAttachBack;
        private System.Windows.Forms.Button button_HelpAttachForward;
        private System.Windows.Forms.Button button_HelpCutOffBehind;
        private System.Windows.Forms.Button button_HelpCutOffFront;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_SelectPath;
        private System.Windows.Forms.Label label_ReplaceNew;
        private System.Windows.Forms.Label label_ReplaceOld;
        private System.Windows.Forms.TextBox textBox_Replace_New;
        private System.Windows.Forms.Button button_Down;
        private System.Windows.Forms.CheckBox checkBox_ReplaceCaseSensitive;
        private System.Windows.Forms.CheckBox checkBox_RemoveCaseSensitive;
        private System.Windows.Forms.Button button_AddReplace;
        private System.Windows.Forms.Button button_AddRemove;
        private System.Windows.Forms.Label label_Remove;
        private System.Windows.Forms.Label label_AttachBack;
        private System.Windows.Forms.Label label_AttachForward;
        private System.Windows.Forms.Label label_CutOffBehind;
        private System.Windows.Forms.Label label_CutOffTo;
        private System.Windows.Forms.Label label_Replace;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.BindingSource zalteRoListBoxSimpleEntryBindingSource;
        private System.Windows.Forms.BindingSource zalteRoDlgRenameOptionsBindingSource;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButton_SamePaths;
        private System.Windows.Forms.RadioButton radioButton_RelativePaths;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ListBox listBox_FileNames_New;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// Custom checked list box. InitializeComponent gives it a gray color for checked items and
        /// a red color in DoubleColor.
        /// </summary>
        private ZALTEROCheckedListBox checkedListBox_FileNames_Old;
        private System.Windows.Forms.Button button_SelectAll;
        private System.Windows.Forms.Button button_DeselectAll;
        private System.Windows.Forms.CheckBox checkBox_Copy;
        private System.Windows.Forms.CheckBox checkBox_iProp;

        /// <summary>
        /// Disposes the components container only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires all controls: TextChanged and Leave for the four cut and attach boxes,
        /// ItemCheck for the file list, and Click for the buttons. Texts and layout come from the
        /// resource file through ApplyResources, including the label texts that become the names of
        /// the rule entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALTERODlgRenameOptions));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.listBox_Order = new System.Windows.Forms.ListBox();
            this.zalteRoListBoxSimpleEntryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.button_Up = new System.Windows.Forms.Button();
            this.radioButton_RemoveFirst = new System.Windows.Forms.RadioButton();
            this.radioButton_RemoveLast = new System.Windows.Forms.RadioButton();
            this.radioButton_RemoveAll = new System.Windows.Forms.RadioButton();
            this.groupBox_Remove = new System.Windows.Forms.GroupBox();
            this.groupBox_Replace = new System.Windows.Forms.GroupBox();
            this.radioButton_ReplaceFirst = new System.Windows.Forms.RadioButton();
            this.radioButton_ReplaceAll = new System.Windows.Forms.RadioButton();
            this.radioButton_ReplaceLast = new System.Windows.Forms.RadioButton();
            this.textBox_Replace_Old = new System.Windows.Forms.TextBox();
            this.textBox_Remove = new System.Windows.Forms.TextBox();
            this.textBox_AttachBack = new System.Windows.Forms.TextBox();
            this.textBox_AttachForward = new System.Windows.Forms.TextBox();
            this.textBox_CutOffTo = new System.Windows.Forms.TextBox();
            this.textBox_CutOffBehind = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_HelpAttachBack = new System.Windows.Forms.Button();
            this.button_HelpCutOffFront = new System.Windows.Forms.Button();
            this.button_HelpCutOffBehind = new System.Windows.Forms.Button();
            this.button_HelpAttachForward = new System.Windows.Forms.Button();
            this.label_CutOffTo = new System.Windows.Forms.Label();
            this.label_CutOffBehind = new System.Windows.Forms.Label();
            this.label_AttachForward = new System.Windows.Forms.Label();
            this.label_AttachBack = new System.Windows.Forms.Label();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_AddReplace = new System.Windows.Forms.Button();
            this.button_AddRemove = new System.Windows.Forms.Button();
            this.label_Remove = new System.Windows.Forms.Label();
            this.label_Replace = new System.Windows.Forms.Label();
            this.checkBox_ReplaceCaseSensitive = new System.Windows.Forms.CheckBox();
            this.checkBox_RemoveCaseSensitive = new System.Windows.Forms.CheckBox();
            this.label_ReplaceNew = new System.Windows.Forms.Label();
            this.label_ReplaceOld = new System.Windows.Forms.Label();
            this.textBox_Replace_New = new System.Windows.Forms.TextBox();
            this.button_HelpReplace = new System.Windows.Forms.Button();
            this.button_HelpRemove = new System.Windows.Forms.Button();
            this.button_Down = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox_iProp = new System.Windows.Forms.CheckBox();
            this.checkBox_Copy = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_SamePaths = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton_RelativePaths = new System.Windows.Forms.RadioButton();
            this.button_SelectPath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_OldPath = new System.Windows.Forms.TextBox();
            this.textBox_NewPath = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_DeselectAll = new System.Windows.Forms.Button();
            this.button_SelectAll = new System.Windows.Forms.Button();
            this.checkedListBox_FileNames_Old = new ZALTEROCheckedListBox();
            this.listBox_FileNames_New = new System.Windows.Forms.ListBox();
            this.zalteRoDlgRenameOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.zalteRoListBoxSimpleEntryBindingSource)).BeginInit();
            this.groupBox_Remove.SuspendLayout();
            this.groupBox_Replace.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalteRoDlgRenameOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // listBox_Order
            // 
            resources.ApplyResources(this.listBox_Order, "listBox_Order");
            this.listBox_Order.DisplayMember = "none";
            this.listBox_Order.FormattingEnabled = true;
            this.listBox_Order.Name = "listBox_Order";
            this.listBox_Order.ValueMember = "none";
            this.listBox_Order.SelectedIndexChanged += new System.EventHandler(this.listBox_Order_SelectedIndexChanged);
            // 
            // button_Up
            // 
            resources.ApplyResources(this.button_Up, "button_Up");
            this.button_Up.Name = "button_Up";
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // radioButton_RemoveFirst
            // 
            resources.ApplyResources(this.radioButton_RemoveFirst, "radioButton_RemoveFirst");
            this.radioButton_RemoveFirst.Checked = true;
            this.radioButton_RemoveFirst.Name = "radioButton_RemoveFirst";
            this.radioButton_RemoveFirst.TabStop = true;
            this.radioButton_RemoveFirst.UseVisualStyleBackColor = true;
            // 
            // radioButton_RemoveLast
            // 
            resources.ApplyResources(this.radioButton_RemoveLast, "radioButton_RemoveLast");
            this.radioButton_RemoveLast.Name = "radioButton_RemoveLast";
            this.radioButton_RemoveLast.UseVisualStyleBackColor = true;
            // 
            // radioButton_RemoveAll
            // 
            resources.ApplyResources(this.radioButton_RemoveAll, "radioButton_RemoveAll");
            this.radioButton_RemoveAll.Name = "radioButton_RemoveAll";
            this.radioButton_RemoveAll.UseVisualStyleBackColor = true;
            // 
            // groupBox_Remove
            // 
            resources.ApplyResources(this.groupBox_Remove, "groupBox_Remove");
            this.groupBox_Remove.Controls.Add(this.radioButton_RemoveFirst);
            this.groupBox_Remove.Controls.Add(this.radioButton_RemoveAll);
            this.groupBox_Remove.Controls.Add(this.radioButton_RemoveLast);
            this.groupBox_Remove.Name = "groupBox_Remove";
            this.groupBox_Remove.TabStop = false;
            // 
            // groupBox_Replace
            // 
            resources.ApplyResources(this.groupBox_Replace, "groupBox_Replace");
            this.groupBox_Replace.Controls.Add(this.radioButton_ReplaceFirst);
            this.groupBox_Replace.Controls.Add(this.radioButton_ReplaceAll);
            this.groupBox_Replace.Controls.Add(this.radioButton_ReplaceLast);
            this.groupBox_Replace.Name = "groupBox_Replace";
            this.groupBox_Replace.TabStop = false;
            // 
            // radioButton_ReplaceFirst
            // 
            resources.ApplyResources(this.radioButton_ReplaceFirst, "radioButton_ReplaceFirst");
            this.radioButton_ReplaceFirst.Checked = true;
            this.radioButton_ReplaceFirst.Name = "radioButton_ReplaceFirst";
            this.radioButton_ReplaceFirst.TabStop = true;
            this.radioButton_ReplaceFirst.UseVisualStyleBackColor = true;
            // 
            // radioButton_ReplaceAll
            // 
            resources.ApplyResources(this.radioButton_ReplaceAll, "radioButton_ReplaceAll");
            this.radioButton_ReplaceAll.Name = "radioButton_ReplaceAll";
            this.radioButton_ReplaceAll.UseVisualStyleBackColor = true;
            // 
            // radioButton_ReplaceLast
            // 
            resources.ApplyResources(this.radioButton_ReplaceLast, "radioButton_ReplaceLast");
            this.radioButton_ReplaceLast.Name = "radioButton_ReplaceLast";
            this.radioButton_ReplaceLast.UseVisualStyleBackColor = true;
            // 
            // textBox_Replace_Old
            // 
            resources.ApplyResources(this.textBox_Replace_Old, "textBox_Replace_Old");
            this.textBox_Replace_Old.Name = "textBox_Replace_Old";
            this.textBox_Replace_Old.TextChanged += new System.EventHandler(this.textBox_Replace_Old_TextChanged);
            // 
            // textBox_Remove
            // 
            resources.ApplyResources(this.textBox_Remove, "textBox_Remove");
            this.textBox_Remove.Name = "textBox_Remove";
            this.textBox_Remove.TextChanged += new System.EventHandler(this.textBox_Remove_TextChanged);
            // 
            // textBox_AttachBack
            // 
            resources.ApplyResources(this.textBox_AttachBack, "textBox_AttachBack");
            this.textBox_AttachBack.Name = "textBox_AttachBack";
            this.textBox_AttachBack.TextChanged += new System.EventHandler(this.textBox_AttachBack_TextChanged);
            this.textBox_AttachBack.Leave += new System.EventHandler(this.textBox_AttachBack_Leave);
            // 
            // textBox_AttachForward
            // 
            resources.ApplyResources(this.textBox_AttachForward, "textBox_AttachForward");
            this.textBox_AttachForward.Name = "textBox_AttachForward";
            this.textBox_AttachForward.TextChanged += new System.EventHandler(this.textBox_AttachForward_TextChanged);
            this.textBox_AttachForward.Leave += new System.EventHandler(this.textBox_AttachForward_Leave);
            // 
            // textBox_CutOffTo
            // 
            resources.ApplyResources(this.textBox_CutOffTo, "textBox_CutOffTo");
            this.textBox_CutOffTo.Name = "textBox_CutOffTo";
            this.textBox_CutOffTo.TextChanged += new System.EventHandler(this.textBox_CutOffTo_TextChanged);
            this.textBox_CutOffTo.Leave += new System.EventHandler(this.textBox_CutOffTo_Leave);
            // 
            // textBox_CutOffBehind
            // 
            resources.ApplyResources(this.textBox_CutOffBehind, "textBox_CutOffBehind");
            this.textBox_CutOffBehind.Name = "textBox_CutOffBehind";
            this.textBox_CutOffBehind.TextChanged += new System.EventHandler(this.textBox_CutOffBehind_TextChanged);
            this.textBox_CutOffBehind.Leave += new System.EventHandler(this.textBox_CutOffBehind_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.button_HelpAttachBack, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_AttachBack, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_CutOffTo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_HelpCutOffFront, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_CutOffBehind, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_HelpCutOffBehind, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_HelpAttachForward, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_AttachForward, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_CutOffTo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_CutOffBehind, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_AttachForward, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_AttachBack, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // button_HelpAttachBack
            // 
            resources.ApplyResources(this.button_HelpAttachBack, "button_HelpAttachBack");
            this.button_HelpAttachBack.Name = "button_HelpAttachBack";
            this.button_HelpAttachBack.UseVisualStyleBackColor = true;
            this.button_HelpAttachBack.Click += new System.EventHandler(this.button_HelpAttachBack_Click);
            // 
            // button_HelpCutOffFront
            // 
            resources.ApplyResources(this.button_HelpCutOffFront, "button_HelpCutOffFront");
            this.button_HelpCutOffFront.Name = "button_HelpCutOffFront";
            this.button_HelpCutOffFront.UseVisualStyleBackColor = true;
            this.button_HelpCutOffFront.Click += new System.EventHandler(this.button_HelpCutOffFront_Click);
            // 
            // button_HelpCutOffBehind
            // 
            resources.ApplyResources(this.button_HelpCutOffBehind, "button_HelpCutOffBehind");
            this.button_HelpCutOffBehind.Name = "button_HelpCutOffBehind";
            this.button_HelpCutOffBehind.UseVisualStyleBackColor = true;
            this.button_HelpCutOffBehind.Click += new System.EventHandler(this.button_HelpCutOffBehind_Click);
            // 
            // button_HelpAttachForward
            // 
            resources.ApplyResources(this.button_HelpAttachForward, "button_HelpAttachForward");
            this.button_HelpAttachForward.Name = "button_HelpAttachForward";
            this.button_HelpAttachForward.UseVisualStyleBackColor = true;
            this.button_HelpAttachForward.Click += new System.EventHandler(this.button_HelpAttachForward_Click);
            // 
            // label_CutOffTo
            // 
            resources.ApplyResources(this.label_CutOffTo, "label_CutOffTo");
            this.label_CutOffTo.Name = "label_CutOffTo";
            // 
            // label_CutOffBehind
            // 
            resources.ApplyResources(this.label_CutOffBehind, "label_CutOffBehind");
            this.label_CutOffBehind.Name = "label_CutOffBehind";
            // 
            // label_AttachForward
            // 
            resources.ApplyResources(this.label_AttachForward, "label_AttachForward");
            this.label_AttachForward.Name = "label_AttachForward";
            // 
            // label_AttachBack
            // 
            resources.ApplyResources(this.label_AttachBack, "label_AttachBack");
            this.label_AttachBack.Name = "label_AttachBack";
            // 
            // button_Delete
            // 
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_AddReplace
            // 
            resources.ApplyResources(this.button_AddReplace, "button_AddReplace");
            this.button_AddReplace.Name = "button_AddReplace";
            this.button_AddReplace.UseVisualStyleBackColor = true;
            this.button_AddReplace.Click += new System.EventHandler(this.button_AddReplace_Click);
            // 
            // button_AddRemove
            // 
            resources.ApplyResources(this.button_AddRemove, "button_AddRemove");
            this.button_AddRemove.Name = "button_AddRemove";
            this.button_AddRemove.UseVisualStyleBackColor = true;
            this.button_AddRemove.Click += new System.EventHandler(this.button_AddRemove_Click);
            // 
            // label_Remove
            // 
            resources.ApplyResources(this.label_Remove, "label_Remove");
            this.label_Remove.Name = "label_Remove";
            // 
            // label_Replace
            // 
            resources.ApplyResources(this.label_Replace, "label_Replace");
            this.label_Replace.Name = "label_Replace";
            // 
            // checkBox_ReplaceCaseSensitive
            // 
            resources.ApplyResources(this.checkBox_ReplaceCaseSensitive, "checkBox_ReplaceCaseSensitive");
            this.checkBox_ReplaceCaseSensitive.Checked = true;
            this.checkBox_ReplaceCaseSensitive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ReplaceCaseSensitive.Name = "checkBox_ReplaceCaseSensitive";
            this.checkBox_ReplaceCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // checkBox_RemoveCaseSensitive
            // 
            resources.ApplyResources(this.checkBox_RemoveCaseSensitive, "checkBox_RemoveCaseSensitive");
            this.checkBox_RemoveCaseSensitive.Checked = true;
            this.checkBox_RemoveCaseSensitive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RemoveCaseSensitive.Name = "checkBox_RemoveCaseSensitive";
            this.checkBox_RemoveCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // label_ReplaceNew
            // 
            resources.ApplyResources(this.label_ReplaceNew, "label_ReplaceNew");
            this.label_ReplaceNew.Name = "label_ReplaceNew";
            // 
            // label_ReplaceOld
            // 
            resources.ApplyResources(this.label_ReplaceOld, "label_ReplaceOld");
            this.label_ReplaceOld.Name = "label_ReplaceOld";
            // 
            // textBox_Replace_New
            // 
            resources.ApplyResources(this.textBox_Replace_New, "textBox_Replace_New");
            this.textBox_Replace_New.Name = "textBox_Replace_New";
            this.textBox_Replace_New.TextChanged += new System.EventHandler(this.textBox_Replace_New_TextChanged);
            // 
            // button_HelpReplace
            // 
            resources.ApplyResources(this.button_HelpReplace, "button_HelpReplace");
            this.button_HelpReplace.Name = "button_HelpReplace";
            this.button_HelpReplace.UseVisualStyleBackColor = true;
            this.button_HelpReplace.Click += new System.EventHandler(this.button_HelpReplace_Click);
            // 
            // button_HelpRemove
            // 
            resources.ApplyResources(this.button_HelpRemove, "button_HelpRemove");
            this.button_HelpRemove.Name = "button_HelpRemove";
            this.button_HelpRemove.UseVisualStyleBackColor = true;
            this.button_HelpRemove.Click += new System.EventHandler(this.button_HelpRemove_Click);
            // 
            // button_Down
            // 
            resources.ApplyResources(this.button_Down, "button_Down");
            this.button_Down.Name = "button_Down";
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.checkBox_iProp);
            this.groupBox4.Controls.Add(this.checkBox_Copy);
            this.groupBox4.Controls.Add(this.tableLayoutPanel3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // checkBox_iProp
            // 
            resources.ApplyResources(this.checkBox_iProp, "checkBox_iProp");
            this.checkBox_iProp.Name = "checkBox_iProp";
            this.checkBox_iProp.UseMnemonic = false;
            this.checkBox_iProp.UseVisualStyleBackColor = true;
            this.checkBox_iProp.CheckedChanged += new System.EventHandler(this.checkBox_iProp_CheckedChanged);
            // 
            // checkBox_Copy
            // 
            resources.ApplyResources(this.checkBox_Copy, "checkBox_Copy");
            this.checkBox_Copy.Name = "checkBox_Copy";
            this.checkBox_Copy.UseVisualStyleBackColor = true;
            this.checkBox_Copy.CheckedChanged += new System.EventHandler(this.checkBox_Copy_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.radioButton_SamePaths, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioButton_RelativePaths, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.button_SelectPath, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox_OldPath, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox_NewPath, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // radioButton_SamePaths
            // 
            resources.ApplyResources(this.radioButton_SamePaths, "radioButton_SamePaths");
            this.radioButton_SamePaths.Name = "radioButton_SamePaths";
            this.radioButton_SamePaths.UseVisualStyleBackColor = true;
            this.radioButton_SamePaths.CheckedChanged += new System.EventHandler(this.radioButton_SamePaths_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // radioButton_RelativePaths
            // 
            resources.ApplyResources(this.radioButton_RelativePaths, "radioButton_RelativePaths");
            this.radioButton_RelativePaths.Checked = true;
            this.radioButton_RelativePaths.Name = "radioButton_RelativePaths";
            this.radioButton_RelativePaths.TabStop = true;
            this.radioButton_RelativePaths.UseVisualStyleBackColor = true;
            this.radioButton_RelativePaths.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button_SelectPath
            // 
            resources.ApplyResources(this.button_SelectPath, "button_SelectPath");
            this.button_SelectPath.Name = "button_SelectPath";
            this.button_SelectPath.UseVisualStyleBackColor = true;
            this.button_SelectPath.Click += new System.EventHandler(this.button_SelectPath_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox_OldPath
            // 
            resources.ApplyResources(this.textBox_OldPath, "textBox_OldPath");
            this.textBox_OldPath.Name = "textBox_OldPath";
            // 
            // textBox_NewPath
            // 
            resources.ApplyResources(this.textBox_NewPath, "textBox_NewPath");
            this.textBox_NewPath.Name = "textBox_NewPath";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel5);
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Controls.Add(this.button_AddReplace);
            this.groupBox1.Controls.Add(this.button_AddRemove);
            this.groupBox1.Controls.Add(this.groupBox_Remove);
            this.groupBox1.Controls.Add(this.groupBox_Replace);
            this.groupBox1.Controls.Add(this.checkBox_ReplaceCaseSensitive);
            this.groupBox1.Controls.Add(this.checkBox_RemoveCaseSensitive);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.button_HelpReplace, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label_Replace, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label_ReplaceOld, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBox_Replace_Old, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label_ReplaceNew, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.textBox_Replace_New, 2, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label_Remove, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBox_Remove, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_HelpRemove, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Controls.Add(this.listBox_Order);
            this.groupBox2.Controls.Add(this.button_Up);
            this.groupBox2.Controls.Add(this.button_Down);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.button_Delete, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.button_DeselectAll);
            this.groupBox5.Controls.Add(this.button_SelectAll);
            this.groupBox5.Controls.Add(this.checkedListBox_FileNames_Old);
            this.groupBox5.Controls.Add(this.listBox_FileNames_New);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // button_DeselectAll
            // 
            resources.ApplyResources(this.button_DeselectAll, "button_DeselectAll");
            this.button_DeselectAll.Name = "button_DeselectAll";
            this.button_DeselectAll.UseVisualStyleBackColor = true;
            this.button_DeselectAll.Click += new System.EventHandler(this.button_DeselectAll_Click);
            // 
            // button_SelectAll
            // 
            resources.ApplyResources(this.button_SelectAll, "button_SelectAll");
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // checkedListBox_FileNames_Old
            // 
            resources.ApplyResources(this.checkedListBox_FileNames_Old, "checkedListBox_FileNames_Old");
            this.checkedListBox_FileNames_Old.CheckedItemColor = System.Drawing.Color.Gray;
            this.checkedListBox_FileNames_Old.CheckOnClick = true;
            this.checkedListBox_FileNames_Old.DoubleColor = System.Drawing.Color.Red;
            this.checkedListBox_FileNames_Old.FormattingEnabled = true;
            this.checkedListBox_FileNames_Old.Name = "checkedListBox_FileNames_Old";
            this.checkedListBox_FileNames_Old.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_FileNames_Old_ItemCheck);
            // 
            // listBox_FileNames_New
            // 
            resources.ApplyResources(this.listBox_FileNames_New, "listBox_FileNames_New");
            this.listBox_FileNames_New.FormattingEnabled = true;
            this.listBox_FileNames_New.Name = "listBox_FileNames_New";
            this.listBox_FileNames_New.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // zalteRoDlgRenameOptionsBindingSource
            // 
            this.zalteRoDlgRenameOptionsBindingSource.DataSource = typeof(ZALTERODlgRenameOptions);
            // 
            // ZALTERODlgRenameOptions
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZALTERODlgRenameOptions";
            this.ShowAbout = true;
            this.ShowCopyright = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.AboutClicked += new System.EventHandler(this.OnAboutClicked);
            ((System.ComponentModel.ISupportInitialize)(this.zalteRoListBoxSimpleEntryBindingSource)).EndInit();
            this.groupBox_Remove.ResumeLayout(false);
            this.groupBox_Remove.PerformLayout();
            this.groupBox_Replace.ResumeLayout(false);
            this.groupBox_Replace.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalteRoDlgRenameOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
