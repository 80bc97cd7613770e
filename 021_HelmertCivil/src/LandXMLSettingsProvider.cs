/*
 * Exposes the identification fields of the active Civil document's LandXML export settings. Each
 * property re-reads them through the current active document, so values follow whichever drawing
 * is active.
 */
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;

namespace Helmert.Civil
{
    public static class LandXMLSettingsProvider
    {
        private static SettingsLandXMLExport.SettingsIdentification Identification => CivilApplication.ActiveDocument.Settings.LandXMLSettings.Export.Identification;

        public static string Company => Identification.Company;
        public static string CompanyUrl => Identification.CompanyURL;
        public static string Creator => Identification.Creator;
        public static string EmailAdress => Identification.EmailAddress;
    }
}
