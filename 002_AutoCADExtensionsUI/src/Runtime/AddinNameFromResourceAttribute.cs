/*
 * Assembly attribute that names the add-in through a localized string, looked up under TitleKey in
 * the given resource type.
 */
using System;
using System.Resources;

namespace AutoCAD.Extensions.UI.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AddinNameFromResourceAttribute : Attribute
    {
        public string TitleKey { get; set; }

        private Lazy<ResourceManager> RibbonResources;

        public string GetTitle()
        {
            if (string.IsNullOrEmpty(TitleKey))
            {
                return string.Empty;
            }
            // A null or empty key yields an empty string; a key missing from the resources yields
            // the key itself.
            return RibbonResources.Value.GetString(TitleKey) ?? TitleKey;
        }

        public AddinNameFromResourceAttribute(Type ribbonResources)
        {
            // The ResourceManager is built on the first GetTitle call that has a key.
            RibbonResources = new Lazy<ResourceManager>(() =>
            {
                return new ResourceManager(ribbonResources);
            });
        }
    }
}
