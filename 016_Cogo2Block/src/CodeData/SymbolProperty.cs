namespace Cogo2Block.CodeData {
    /// <summary>
    /// One entry of the symbol table: the point code and its description (the CSV has both, the
    /// XML lookup gives neither), the symbol's DWG file, its layer and the decimals of the height.
    /// </summary>
    internal class SymbolProperty {
        private string code;
        private string description;
        private string dateiName;
        private string layer;
        private int precision;

        public SymbolProperty(string newCode, string newDescription, string newDateiName, string newLayer, int newPrecision) : this(newDateiName, newLayer, newPrecision) {
            code = newCode;
            description = newDescription;
        }

        public SymbolProperty(string newDateiName, string newLayer, int newPrecision) {
            dateiName = newDateiName;
            layer = newLayer;
            precision = newPrecision;
        }

        public string getStringCode() {
            return code;
        }

        public string getDescription() {
            return description;
        }

        public string getDateiName() {
            return dateiName;
        }

        public string getLayer() {
            return layer;
        }

        public int getPrecision() {
            return precision;
        }
    }
}
