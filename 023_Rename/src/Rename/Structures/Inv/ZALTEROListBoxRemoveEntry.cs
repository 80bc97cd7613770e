namespace Rename.Structures.Inv
{
    /// <summary>
    /// Removes the first, the last or every occurrence of the text: with bc, abcabc gives aabc,
    /// abca or aa.
    /// </summary>
    public class ZALTEROListBoxRemoveEntry : ZALTEROListBoxEntry
    {
        private RemoveReplaceType _cRemoveType;
        private string _sDirection;
        private bool _bCaseSensitive;
        private string _sCaseText;

        /// <summary>
        /// sDirection and sCaseText are the texts of the chosen radio button and of the checked
        /// case box (empty when unchecked); they are only shown.
        /// </summary>
        public ZALTEROListBoxRemoveEntry(string sName, int iId, RemoveReplaceType cRemoveType, string sDirection,
            bool bCaseSensitive, string sCaseText)
            : base(ZALTERODlgRenameOptions.ListBoxEntryType.Remove, sName, iId)
        {
            _cRemoveType = cRemoveType;
            _sDirection = sDirection;
            _bCaseSensitive = bCaseSensitive;
            _sCaseText = sCaseText;
        }

        public override string DisplayValue => string.Format("{0}: {1} ({2}{3})", Name, GetValue(), _sDirection,
            string.IsNullOrEmpty(_sCaseText) ? string.Empty : ", " + _sCaseText);

        public override string GetNewName(string sOldName)
        {
            return ReplaceText(sOldName, GetValue(), string.Empty, _cRemoveType, _bCaseSensitive);
        }
    }
}
