/*
 * Contract for sources that map a point code or description to symbol properties.
 */
namespace Cogo2Block.CodeData {
    internal interface ICodeData {
        void open();
        SymbolProperty getInfos(string beschreibung);
        void close();
        string getPath();
    }
}
