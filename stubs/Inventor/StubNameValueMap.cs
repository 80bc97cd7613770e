// Stands in for Inventor.NameValueMap: the context Inventor hands to commands and events, and the
// options handed to translators; a value is looked up by its name.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubNameValueMap : NameValueMap
    {
        private readonly Dictionary<object, object> _values = new Dictionary<object, object>();

        public object this[object Index]
        {
            get { return _values[Index]; }
            set { _values[Index] = value; }
        }
    }
}
