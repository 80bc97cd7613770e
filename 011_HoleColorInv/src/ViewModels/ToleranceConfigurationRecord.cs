/*
 * Pairs a hole tolerance with the colour its holes get.
 */
namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// The colour of the holes of one tolerance.
    /// </summary>
    public class ToleranceConfigurationRecord : ConfigurationRecord
    {
        public ToleranceStyle ToleranceStyle
        {
            get
            {
                return (ToleranceStyle)_style;
            }
            set
            {
                // A new style changes validity and the shown style name, so both are refreshed
                // only when SetProperty reports a change.
                if (SetProperty(ref _style, value))
                {
                    UpdateIsValid();
                    OnPropertyChanged("StyleName");
                }
            }
        }

        protected override void UpdateIsValid()
        {
            // Valid only once both a colour and a tolerance are set.
            IsValid = ColorStyle != null && _style != null;
        }
    }
}
