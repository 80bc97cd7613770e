/*
 * Attribute describing a ribbon button by literal text, tooltip, help URI and image URIs. Each
 * image is loaded on first request and cached per variant. Dark variants use a path with _dark
 * inserted before the file extension. Load failures are logged at debug level and yield null, and
 * since null is not cached, a failed image is tried again on every call.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NLog;

namespace AutoCAD.Extensions.UI.Runtime
{
    public class RibbonButtonAttribute : AbstractRibbonButtonAttribute
    {
        #region Properties

        public string Text { get; set; } = string.Empty;

        public string ToolTip { get; set; }

        public string HelpSource { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Empty defaults mean no image; the getters also treat whitespace-only paths as absent.
        /// </summary>
        public RibbonButtonAttribute(string largeImage = "", string smallImage = "")
        {
            _largeImage = largeImage;
            _smallImage = smallImage;
        }

        #endregion Constructors

        #region Public Methods

        public override string GetText() => Text;

        public override string GetToolTip() => ToolTip;

        public override Uri GetHelpSource()
        {
            // new Uri throws UriFormatException for a relative or malformed string; only a null or
            // empty value gives no help source.
            if (!string.IsNullOrEmpty(HelpSource))
                return new Uri(HelpSource);

            return null;
        }

        public override ImageSource GetLargeImage(ILogger logger)
        {
            if (_largeImageSource is null && !string.IsNullOrWhiteSpace(_largeImage))
                _largeImageSource = GetImage(_largeImage, false, logger);
            return _largeImageSource;
        }

        public override ImageSource GetLargeImageDark(ILogger logger)
        {
            if (_largeImageDarkSource is null && !string.IsNullOrWhiteSpace(_largeImage))
                _largeImageDarkSource = GetImage(_largeImage, true, logger);

            return _largeImageDarkSource;
        }

        public override ImageSource GetSmallImage(ILogger logger)
        {
            if (_smallImageSource is null && !string.IsNullOrWhiteSpace(_smallImage))
                _smallImageSource = GetImage(_smallImage, false, logger);

            return _smallImageSource;
        }

        public override ImageSource GetSmallImageDark(ILogger logger)
        {
            if (_smallImageDarkSource is null && !string.IsNullOrWhiteSpace(_smallImage))
                _smallImageDarkSource = GetImage(_smallImage, true, logger);

            return _smallImageDarkSource;
        }

        #endregion Public Methods

        #region Fields

        /// <summary>
        /// Matches the final dot and the word characters after it. For example, C:\icons\open.png
        /// becomes C:\icons\open_dark.png through the Replace call in GetImage. A path without such
        /// an ending is left unchanged.
        /// </summary>
        public static Regex DarkImageRegex = new(@"\.[\w]+$");

        private ImageSource _largeImageSource = null;
        private ImageSource _largeImageDarkSource = null;
        private ImageSource _smallImageSource = null;
        private ImageSource _smallImageDarkSource = null;
        private readonly string _largeImage;
        private readonly string _smallImage;

        #endregion Fields

        #region Private Methods

        private ImageSource GetImage(string image, bool dark, ILogger logger)
        {
            if (dark)
                image = DarkImageRegex.Replace(image, "_dark$&"); 

            try
            {
                // A relative path makes new Uri throw UriFormatException, which falls to the
                // general handler below; a missing file surfaces as IOException.
                return new BitmapImage(new Uri(image));
            }

            catch (IOException)
            {
                if (dark)
                    logger.Debug($"Dark Image {image} not found. Using bright instead.");
                else
                    logger.Debug($"Image {image} not found.");

                // Both handlers return null instead of rethrowing, so image problems never
                // propagate out of the getters.
                return null;
            }

            catch (Exception ex)
            {
                if (dark)
                    logger.Debug(ex, $"Error getting dark Image {image}. Using bright instead.");
                else
                    logger.Debug(ex, $"Error getting Image {image}.");

                return null;
            }
        }
        #endregion Private Methods
    }
}
