// Stands in for Inventor.DataMedium: the file a translator writes.
namespace Inventor.Stub
{
    public class StubDataMedium : DataMedium
    {
        public string FileName { get; set; }
    }
}
