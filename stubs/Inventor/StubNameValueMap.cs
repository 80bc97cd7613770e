// Stands in for Inventor.NameValueMap: the context Inventor hands to commands and events.
namespace Inventor.Stub
{
    public class StubNameValueMap : NameValueMap
    {
    }
}
