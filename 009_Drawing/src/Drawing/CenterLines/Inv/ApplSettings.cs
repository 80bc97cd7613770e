/*
 * Holds the add-in's three center-line options, each true by default; the options view model
 * copies them in and out, and CreateAction reads them.
 */
using PelsaVel.Autodesk.Apps.Settings;

namespace Drawing.CenterLines.Inv
{
    public class ApplSettings : AppSettingsBase
    {
        public ApplSettings()
        {
            CenterLinesInAllSheets = true;
            CenterLinesWhenSaving = true;
            OverwriteExistingSettings = true;
        }

        public bool CenterLinesInAllSheets { get; set; }

        public bool OverwriteExistingSettings { get; set; }

        public bool CenterLinesWhenSaving { get; set; }
    }
}
