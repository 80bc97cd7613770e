// Stands in for Inventor.Color.
namespace Inventor.Stub
{
    /// <summary>
    /// Read-only in this stub, while Inventor lets Red, Green and Blue be set.
    /// </summary>
    public class StubColor : Color
    {
        public StubColor(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }
    }
}
