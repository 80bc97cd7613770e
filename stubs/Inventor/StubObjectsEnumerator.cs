// Stands in for Inventor.ObjectsEnumerator: a 1-based list of objects.
namespace Inventor.Stub
{
    public class StubObjectsEnumerator : StubCollection<object>, ObjectsEnumerator
    {
        public StubObjectsEnumerator(params object[] items) : base(o => null)
        {
            Items.AddRange(items);
        }

        public object this[int Index] => Get(Index);
    }
}
