using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A parameter of a model, e.g. a hole diameter.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Parameter
    {
        double ModelValue { get; }
        Tolerance Tolerance { get; }
    }
}
