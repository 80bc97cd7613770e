/*
 * Chooses whether the point number or the point name is used, stored as a byte.
 */
namespace Cogo2Block {
    public enum PNrContains:byte {
        PNr = 0,
        PName = 1
    }
}
