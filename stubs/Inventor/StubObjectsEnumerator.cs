// Stands in for Inventor.ObjectsEnumerator: a read-only list of objects, 1-based.
using System.Collections;

namespace Inventor.Stub
{
    public class StubObjectsEnumerator : ObjectsEnumerator
    {
        private readonly object[] _items;

        public StubObjectsEnumerator(params object[] items)
        {
            _items = items;
        }

        public object this[int Index] => _items[Index - 1];

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }
}
