namespace Rename.Structures.Inv
{
    /// <summary>
    /// Cuts off the given number of characters at the front: 3 makes abcdefg defg.
    /// </summary>
    public class ZALTEROListBoxCutOffToEntry : ZALTEROListBoxEntry
    {
        public ZALTEROListBoxCutOffToEntry(string sName, int iId)
            : base(ZALTERODlgRenameOptions.ListBoxEntryType.CutOffTo, sName, iId) { }

        public override string GetNewName(string sOldName)
        {
            long iCount = long.Parse(GetValue());
            if (iCount <= 0) return sOldName;
            if (iCount >= sOldName.Length) return string.Empty;
            return sOldName.Substring((int)iCount);
        }
    }
}
