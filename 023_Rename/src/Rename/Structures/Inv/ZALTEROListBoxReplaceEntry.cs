/*
 * Holds one replace step of a rename list. The search text comes from the base entry's GetValue,
 * the replacement from SetNewValue, and GetNewName passes both, with the chosen occurrence type
 * and case flag, to the base's ReplaceText. Until SetNewValue is called the replacement stays
 * empty, so GetNewName then makes the same call a remove entry makes.
 */
namespace Rename.Structures.Inv
{
    /// <summary>
    /// Replaces the first, the last or every occurrence of the text: bc by xyz makes abcabc
    /// axyzabc, abcaxyz or axyzaxyz.
    /// </summary>
    public class ZALTEROListBoxReplaceEntry : ZALTEROListBoxEntry
    {
        private RemoveReplaceType _cReplaceType;
        private string _sDirection;
        private bool _bCaseSensitive;
        private string _sCaseText;
        private string _sNewValue;

        public ZALTEROListBoxReplaceEntry(string sName, int iId, RemoveReplaceType cReplaceType, string sDirection,
            bool bCaseSensitive, string sCaseText)
            : base(ZALTERODlgRenameOptions.ListBoxEntryType.Replace, sName, iId)
        {
            _cReplaceType = cReplaceType;
            _sDirection = sDirection;
            _bCaseSensitive = bCaseSensitive;
            _sCaseText = sCaseText;
            _sNewValue = string.Empty;
        }

        /// <summary>
        /// With Name Replace, value bc, new value xyz, direction First and an empty case text this
        /// shows "Replace: bc -&gt; xyz (First)"; a non-empty case text adds ", " and that text
        /// inside the brackets.
        /// </summary>
        public override string DisplayValue => string.Format("{0}: {1} -> {2} ({3}{4})", Name, GetValue(), _sNewValue,
            _sDirection, string.IsNullOrEmpty(_sCaseText) ? string.Empty : ", " + _sCaseText);

        public void SetNewValue(string sNewValue)
        {
            _sNewValue = sNewValue;
        }

        public override string GetNewName(string sOldName)
        {
            return ReplaceText(sOldName, GetValue(), _sNewValue, _cReplaceType, _bCaseSensitive);
        }
    }
}
