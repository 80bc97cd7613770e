/*
 * Immutable pair of a layout algorithm's name and its localized display text.
 */
namespace Show.References.Inv
{
    public class ZALTEROLayoutAlgorithmType
    {

        public string Name { get; private set; }
        public string LocalizedText { get; private set; }

        public ZALTEROLayoutAlgorithmType(string sName, string sLocalizedText)
        {
            this.Name = sName;
            this.LocalizedText = sLocalizedText;
        }
    }
}
