using System;

namespace Rename.Structures.Inv
{
    /// <summary>
    /// One rule of the order list. The rules run in list order, each on the result of the one
    /// before (see ZALTERODlgRenameOptions.GenerateNewNameByAllEntries).
    /// </summary>
    public abstract class ZALTEROListBoxEntry
    {
        public enum RemoveReplaceType
        {
            All,

            First,

            Last,

            Undefined
        }

        private string _sValue;

        protected ZALTEROListBoxEntry(ZALTERODlgRenameOptions.ListBoxEntryType cType, string sName, int iId)
        {
            Type = cType;
            Name = sName;
            Id = iId;
            _sValue = string.Empty;
        }

        public ZALTERODlgRenameOptions.ListBoxEntryType Type { get; }

        /// <summary>
        /// The text of the dialog label the rule was made from.
        /// </summary>
        public string Name { get; }

        public int Id { get; }

        /// <summary>
        /// Starts with the label text; the dialog finds a rule of an emptied box by this.
        /// </summary>
        public virtual string DisplayValue => string.Format("{0}: {1}", Name, _sValue);

        public void SetValue(string sValue)
        {
            _sValue = sValue;
        }

        public string GetValue()
        {
            return _sValue;
        }

        public abstract string GetNewName(string sOldName);

        /// <summary>
        /// Replaces the first, the last or every occurrence of sOld in sText by sNew.
        /// With bc and xyz, abcabc gives axyzabc, abcaxyz or axyzaxyz.
        /// </summary>
        protected static string ReplaceText(string sText, string sOld, string sNew, RemoveReplaceType cType, bool bCaseSensitive)
        {
            if (string.IsNullOrEmpty(sOld)) return sText;
            StringComparison cComparison = bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int iPos;
            switch (cType)
            {
                case RemoveReplaceType.First:
                    iPos = sText.IndexOf(sOld, cComparison);
                    return iPos < 0 ? sText : sText.Remove(iPos, sOld.Length).Insert(iPos, sNew);
                case RemoveReplaceType.Last:
                    iPos = sText.LastIndexOf(sOld, cComparison);
                    return iPos < 0 ? sText : sText.Remove(iPos, sOld.Length).Insert(iPos, sNew);
                case RemoveReplaceType.All:
                    // The search goes on behind the inserted text, so a replacement that holds
                    // the searched text is not replaced again.
                    iPos = sText.IndexOf(sOld, cComparison);
                    while (iPos >= 0)
                    {
                        sText = sText.Remove(iPos, sOld.Length).Insert(iPos, sNew);
                        iPos = sText.IndexOf(sOld, iPos + sNew.Length, cComparison);
                    }
                    return sText;
                default:
                    return sText;
            }
        }
    }
}
