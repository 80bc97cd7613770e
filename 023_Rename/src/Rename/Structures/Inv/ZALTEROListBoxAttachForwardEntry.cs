namespace Rename.Structures.Inv
{
    /// <summary>
    /// Puts the text in front of the name: xyz makes abc xyzabc.
    /// </summary>
    public class ZALTEROListBoxAttachForwardEntry : ZALTEROListBoxEntry
    {
        public ZALTEROListBoxAttachForwardEntry(string sName, int iId)
            : base(ZALTERODlgRenameOptions.ListBoxEntryType.AttachForward, sName, iId) { }

        public override string GetNewName(string sOldName)
        {
            return GetValue() + sOldName;
        }
    }
}
