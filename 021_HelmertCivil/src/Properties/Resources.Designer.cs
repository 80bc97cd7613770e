using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Helmert.Civil.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Helmert.Civil.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// COGO point
        /// </summary>
        internal static string Cogo_Point => ResourceManager.GetString("Cogo_Point", resourceCulture);

        /// <summary>
        /// The object is not a COGO point. (after a line break)
        /// </summary>
        internal static string CogoRejectMessage => ResourceManager.GetString("CogoRejectMessage", resourceCulture);

        /// <summary>
        /// Cogo
        /// </summary>
        internal static string KeywordByCogo => ResourceManager.GetString("KeywordByCogo", resourceCulture);

        /// <summary>
        /// Name
        /// </summary>
        internal static string KeywordByName => ResourceManager.GetString("KeywordByName", resourceCulture);

        /// <summary>
        /// Select the source COGO point
        /// </summary>
        internal static string PromptByCogoSource => ResourceManager.GetString("PromptByCogoSource", resourceCulture);

        /// <summary>
        /// Select the target COGO point of {0}
        /// </summary>
        internal static string PromptByCogoTarget => ResourceManager.GetString("PromptByCogoTarget", resourceCulture);

        /// <summary>
        /// Name or number of the source COGO point
        /// </summary>
        internal static string PromptByNameSource => ResourceManager.GetString("PromptByNameSource", resourceCulture);

        /// <summary>
        /// Name or number of the target COGO point of {0}
        /// </summary>
        internal static string PromptByNameTarget => ResourceManager.GetString("PromptByNameTarget", resourceCulture);
    }
}
