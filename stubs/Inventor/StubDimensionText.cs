// Stands in for Inventor.DimensionText: the text a dimension or note shows.
namespace Inventor.Stub
{
    public class StubDimensionText : DimensionText
    {
        public StubDimensionText(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
