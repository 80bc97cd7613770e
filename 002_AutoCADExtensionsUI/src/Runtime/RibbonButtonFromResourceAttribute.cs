/*
 * Attribute describing a ribbon button whose text, tooltip, help URI and images are looked up by
 * key in a resource class given as a Type. The ResourceManager is created lazily on the first
 * lookup. Strings fall back to the key itself when no entry exists. Images accept Icon or Bitmap
 * resources, and dark images use the key with DarkSuffix appended. Apart from the manager, nothing
 * is cached, so each call queries the resources again.
 */
using System;
using System.Resources;
using System.Windows.Media;
using NLog;

namespace AutoCAD.Extensions.UI.Runtime
{
    public class RibbonButtonFromResourceAttribute : AbstractRibbonButtonAttribute
    {
        #region Fields

        private readonly Lazy<ResourceManager> _ribbonResources;

        #endregion Fields

        #region Constructors

        public RibbonButtonFromResourceAttribute(Type ribbonResources)
        {
            // ResourceManager(Type) reads resources named after the type's full name from its
            // assembly; if none exist, lookups throw MissingManifestResourceException.
            _ribbonResources = new Lazy<ResourceManager>(() => new ResourceManager(ribbonResources));
        }

        #endregion Constructors

        #region Properties

        private ResourceManager RibbonResources => _ribbonResources.Value;

        public string TextKey { get; set; }

        #endregion Properties

        #region Public Methods

        public override string GetText()
        {
            return getResourceString(TextKey);
        }

        public string ToolTipKey { get; set; }

        public override string GetToolTip()
        {
            return getResourceString(ToolTipKey);
        }

        public string HelpSourceKey { get; set; }

        public override Uri GetHelpSource()
        {
            // No fallback to the key: a key is no URI.
            var source = string.IsNullOrEmpty(HelpSourceKey) ? null : RibbonResources.GetString(HelpSourceKey);
            // An empty resource value is treated like a missing one, and a non-absolute value
            // makes new Uri throw.
            if (string.IsNullOrEmpty(source))
                return null;

            return new Uri(source);
        }

        public string LargeImageKey { get; set; }

        public override ImageSource GetLargeImage(ILogger logger)
        {
            return getImageSource(LargeImageKey);
        }

        public override ImageSource GetLargeImageDark(ILogger logger)
        {
            // Checked first because a null key plus the suffix would otherwise be looked up as the
            // bare suffix.
            if (!string.IsNullOrEmpty(LargeImageKey))
                return getImageSource(LargeImageKey + DarkSuffix);

            return null;
        }

        public string SmallImageKey { get; set; }

        public override ImageSource GetSmallImage(ILogger logger)
        {
            return getImageSource(SmallImageKey);
        }

        public override ImageSource GetSmallImageDark(ILogger logger)
        {
            if (!string.IsNullOrEmpty(SmallImageKey))
                return getImageSource(SmallImageKey + DarkSuffix);

            return null;
        }

        #endregion Public Methods

        #region Private Methods

        private string getResourceString(string key)
        {
            if (!string.IsNullOrEmpty(key))
                return RibbonResources.GetString(key) ?? key;

            return null;
        }

        private ImageSource getImageSource(string resourceKey)
        {
            if (!string.IsNullOrEmpty(resourceKey))
            {
                // GetObject returns null for an unknown key, which falls to default like any
                // resource type other than Icon or Bitmap.
                switch (RibbonResources.GetObject(resourceKey))
                {
                    case System.Drawing.Icon icon:
                        return icon.ToImageSource();
                    case System.Drawing.Bitmap image:
                        return image.ToImageSource();
                    default:
                        return null;
                }
            }

            return null;
        }

        #endregion Private Methods
    }
}
