namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// The colour of the tapped holes of one size.
    /// </summary>
    public class TappedHoleConfigurationRecord : ConfigurationRecord
    {
        /// <summary>
        /// The loader hands in Inventor's language; the sizes are compared in it by the actions,
        /// which read it from the application.
        /// </summary>
        public TappedHoleConfigurationRecord(string languageCode)
        {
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
