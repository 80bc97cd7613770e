// Stands in for Inventor.Ribbons: the ribbons, looked up by internal name such as "ZeroDoc".
namespace Inventor.Stub
{
    public class StubRibbons : StubCollection<StubRibbon>, Ribbons
    {
        public StubRibbons() : base(r => r.InternalName)
        {
        }

        public Ribbon this[object Index] => Get(Index);
    }
}
