using System.Collections.Generic;

namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// Empty class; it declares no members, so nothing in the add-in can rely on it holding data.
    /// </summary>
    class Dictionary
    {
    }
}
