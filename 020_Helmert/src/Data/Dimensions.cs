/*
 * Lists the transformation dimensionality, 2D, 2.5D or 3D, as fixed integers.
 */
namespace Helmert.Data
{
    public enum Dimensions : int
    {
        D2 = 0,
        D25 = 1,
        D3 = 2
    }
}
