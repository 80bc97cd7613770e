/*
 * Reads the drawing's ambient dimension precision from the active Civil document on every access,
 * casting that setting to a unitless number type.
 */
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;

namespace Helmert.Civil
{
    public static class AmbientSettingsProvider
    {
        private static SettingsAmbient AmbientSettings => CivilApplication.ActiveDocument.Settings.DrawingSettings.AmbientSettings;

        public static int ReportPrecision => ((SettingsAmbient.SettingsUnitlessNumber)AmbientSettings.Dimension).Precision.Value;
    }
}
