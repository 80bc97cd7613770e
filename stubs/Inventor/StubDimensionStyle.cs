// Stands in for Inventor.DimensionStyle: how dimensions show their values.
namespace Inventor.Stub
{
    public class StubDimensionStyle : DimensionStyle
    {
        public bool TrailingZeroDisplay { get; set; }
    }
}
