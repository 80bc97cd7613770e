namespace Rename.Structures.Inv
{
    /// <summary>
    /// Puts the text behind the name: xyz makes abc abcxyz.
    /// </summary>
    public class ZALTEROListBoxAttachBackEntry : ZALTEROListBoxEntry
    {
        public ZALTEROListBoxAttachBackEntry(string sName, int iId)
            : base(ZALTERODlgRenameOptions.ListBoxEntryType.AttachBack, sName, iId) { }

        public override string GetNewName(string sOldName)
        {
            return sOldName + GetValue();
        }
    }
}
