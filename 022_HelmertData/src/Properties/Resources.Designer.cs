using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Helmert.Data.Properties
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
                    resourceMan = new ResourceManager("Helmert.Data.Properties.Resources", typeof(Resources).Assembly);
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
        /// The object is not flat: its height cannot be kept in a 2D transformation with scale.
        /// </summary>
        internal static string errNot2d => ResourceManager.GetString("errNot2d", resourceCulture);

        /// <summary>
        /// Alternating
        /// </summary>
        internal static string KeywordAlternating => ResourceManager.GetString("KeywordAlternating", resourceCulture);

        /// <summary>
        /// Pick
        /// </summary>
        internal static string KeywordByPick => ResourceManager.GetString("KeywordByPick", resourceCulture);

        /// <summary>
        /// Finish
        /// </summary>
        internal static string KeywordFinished => ResourceManager.GetString("KeywordFinished", resourceCulture);

        /// <summary>
        /// SourcesFirst
        /// </summary>
        internal static string KeywordFstSrcThenTgt => ResourceManager.GetString("KeywordFstSrcThenTgt", resourceCulture);

        /// <summary>
        /// Pick the source point
        /// </summary>
        internal static string PromptPickSource => ResourceManager.GetString("PromptPickSource", resourceCulture);

        /// <summary>
        /// Pick the target point of {0}
        /// </summary>
        internal static string PromptPickTarget => ResourceManager.GetString("PromptPickTarget", resourceCulture);
    }
}
