namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// The colour of the tapped holes of one size.
    /// </summary>
    public class TappedHoleConfigurationRecord : ConfigurationRecord
    {
        /// <summary>
        /// Inventor's language, in which the sizes are written.
        /// </summary>
        private readonly string _languageCode;

        public TappedHoleConfigurationRecord(string languageCode)
        {
            _languageCode = languageCode;
        }

        public TappedHoleStyle TappedHoleStyle
        {
            get
            {
                return (TappedHoleStyle)_style;
            }
            set
            {
                if (SetProperty(ref _style, value))
                {
                    UpdateIsValid();
                    OnPropertyChanged("StyleName");
                }
            }
        }

        protected override void UpdateIsValid()
        {
            IsValid = ColorStyle != null && _style != null;
        }
    }
}
