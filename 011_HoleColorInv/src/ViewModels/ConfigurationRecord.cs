/*
 * Base view model for one configuration row. It holds a color style and a style that subclasses
 * set, and exposes a WPF color, an "R,G,B" string and display names for binding. Changing the
 * color style asks the subclass to recompute IsValid and raises change notifications for the
 * derived color properties. ColorStyleName and StyleName are the strings that SaveXMLFile writes
 * to the file.
 */
using PelsaVel.Framework.UI.WPF.Mvvm;
using System.Windows.Media;

namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// Eine Klasse für die Farbeeinstellungen
    /// </summary>
    public abstract class ConfigurationRecord : BindableBase
    {
        private ColorStyle _colorStyle;
        protected Style _style;
        protected bool _isValid;
        bool _isMultiple;

        public ColorStyle ColorStyle
        {
            get
            {
                return _colorStyle;
            }
            set
            {
                // Only a real change updates validity and notifies. For a style with red 255,
                // green 128 and blue 0, Color becomes that RGB value and ColorRGBString becomes
                // "255,128,0".
                if (SetProperty(ref _colorStyle, value))
                {
                    UpdateIsValid();
                    OnPropertyChanged("Color");
                    OnPropertyChanged("ColorRGBString");
                }
            }
        }

        /// <summary>
        /// With no style or no Inventor color, the two derived values fall back to Transparent and
        /// to an empty string.
        /// </summary>
        public System.Windows.Media.Color Color => ColorStyle != null && ColorStyle.Color != null ? System.Windows.Media.Color.FromRgb(ColorStyle.Color.Red, ColorStyle.Color.Green, ColorStyle.Color.Blue) : System.Windows.Media.Colors.Transparent;
        public string ColorRGBString => ColorStyle != null && ColorStyle.Color != null ? string.Format("{0},{1},{2}", ColorStyle.Color.Red, ColorStyle.Color.Green, ColorStyle.Color.Blue) : string.Empty;
        public string ColorStyleName => _colorStyle == null ? string.Empty : _colorStyle.DisplayName;
        public bool IsMultiple
        {
            get
            {
                return _isMultiple;
            }
            set
            {
                SetProperty(ref _isMultiple, value);
            }
        }
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            protected set
            {
                SetProperty(ref _isValid, value);
            }
        }
        public string StyleName => _style == null ?  string.Empty : _style.Name;

        protected abstract void UpdateIsValid();
    }
}
