namespace Rename.Structures.Inv
{
    /// <summary>
    /// Keeps the given number of characters and cuts off the rest: 5 makes abcdefg abcde.
    /// </summary>
    public class ZALTEROListBoxCutOffBehindEntity : ZALTEROListBoxEntry
    {
        public ZALTEROListBoxCutOffBehindEntity(string sName, int iId)
            : base(ZALTERODlgRenameOptions.ListBoxEntryType.CutOffBehind, sName, iId) { }

        public override string GetNewName(string sOldName)
        {
            long iCount = long.Parse(GetValue());
            if (iCount < 0 || iCount >= sOldName.Length) return sOldName;
            return sOldName.Substring(0, (int)iCount);
        }
    }
}
