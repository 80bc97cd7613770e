using Helmert.Properties;
using Helmert.Data;

namespace Helmert.UI
{
    /// <summary>
    /// Interface für die Windows
    /// </summary>
    public interface IHelmertUI
    {
        /// <summary>
        /// Model shared by the add-in's windows through this interface.
        /// </summary>
        HelmertModel HelmertModel { get; }
    }
}
