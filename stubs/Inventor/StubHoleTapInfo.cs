// Stands in for Inventor.HoleTapInfo: the thread of a tapped hole.
namespace Inventor.Stub
{
    public class StubHoleTapInfo : HoleTapInfo
    {
        public StubHoleTapInfo(string nominalSize)
        {
            NominalSize = nominalSize;
        }

        public string NominalSize { get; }
    }
}
