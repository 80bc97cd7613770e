/*
 * Reads and writes one per-language XML file holding hole color configurations. The file has a
 * category name, an optional tolerance limit fits type and an optional material library. It also
 * has two lists that pair a color style with either a tolerance style or a tapped-hole style.
 * Every load and save gets its path from GetFilePath, which creates an empty file if none exists.
 * The load methods log errors and return an empty list or empty string instead of throwing. Under
 * an evaluation license LoadXMLConfigurations may shorten the list and set a flag, and the next
 * SaveXMLFile then asks before overwriting the file.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv;
using Hole.Color.Inv.ViewModels;
using Hole.Color.Inv.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Hole.Color.Inv
{
    /// <summary>
    /// Eine Klasse, um die Konfigurationen aus der XML-Datei zu laden.
    /// </summary>
    partial class ConfigurationsManager
    {
        /// <summary>
        /// The reduced flag starts false; only LoadXMLConfigurations sets it and only a confirmed
        /// SaveXMLFile clears it.
        /// </summary>
        public ConfigurationsManager(IColorAction action, InventorAddIn addIn)
        {
            _hasReducedBecauseLicense = false;
            _action = action;
            _addIn = addIn;
        }
        IColorAction _action;
        /// <summary>
        /// True after a load cut the records down for the evaluation license, so a save would write
        /// back fewer records than the file held.
        /// </summary>
        bool _hasReducedBecauseLicense;

        /// <summary>
        /// EN: Load configurations from XML-File
        /// DE: Konfigurationen aus der XML-Datei laden
        /// </summary>
        public IEnumerable<ViewModels.ConfigurationRecord> LoadXMLConfigurations(bool bValid)
        {
            try
            {
                string filename = GetFilePath();
                // A newly created file is empty, so Load throws and the catch below returns an
                // empty list.
                XDocument doc = XDocument.Load(filename);
                StandardAddInServer._logger.Info("LoadXMLConfigurations called. Filename: " + filename);

                // A file whose tolerance and tapped-hole lists are both empty or missing returns
                // null, not an empty sequence.
                var element = doc.Root.Element("toleranceConfigurations");
                var tappedElement = doc.Root.Element("tappedHoleConfigurations");

                if ((element == null || element.IsEmpty) && (tappedElement == null || tappedElement.IsEmpty))
                {
                    return null;
                }

                // Tapped-hole records come first and tolerance records follow. The sequence is
                // lazy, so the _action style lookups run each time it is enumerated: once for
                // Count() below and again by the caller.
                IEnumerable<ConfigurationRecord> records = doc.Root.XPathSelectElements("tappedHoleConfigurations/configuration")
                    .Select(e => new TappedHoleConfigurationRecord(_addIn.InventorApplication.LanguageCode)
                    {
                        ColorStyle = _action.GetColorStyle((string)e.Attribute("colorStyle")),
                        TappedHoleStyle = _action.GetTappedHoleStyle((string)e.Attribute("tappedHoleStyle")),
                    });
                records = records.Concat(doc.Root.XPathSelectElements("toleranceConfigurations/configuration")
                    .Select(e => new ToleranceConfigurationRecord()
                    {
                        ColorStyle = _action.GetColorStyle((string)e.Attribute("colorStyle")),
                        ToleranceStyle = _action.GetToleranceStyle((string)e.Attribute("toleranceStyle")),
                    }));

                
                // Evaluation licenses keep only two records. With one tapped-hole entry and three
                // tolerance entries, Count() is 4, so Take(2) keeps the tapped-hole record and the
                // first tolerance record.
                if (_addIn.IsEvaluationLicense && records.Count() > 2)
                {
                    StandardAddInServer.MsgBox(string.Format(Inv.Properties.Resources.ToManyFilesForEvaluationVersion, 2));
                    _hasReducedBecauseLicense = true;
                    return records.Take(2);
                }


                return records;
            }
            catch (Exception ex)
            {
                StandardAddInServer._logger.Error("LoadXMLConfigurations failed. " + ex.Message);
                // Any failure, including an unparsable file or a missing root, yields an empty
                // list rather than null.
                return new List<ConfigurationRecord>();
            }
        }

        public string LoadXMLCategory()
        {
            try
            {
                string filename = GetFilePath();
                XDocument doc = XDocument.Load(filename);
                StandardAddInServer._logger.Info("LoadXMLCategory called. Filename: " + filename);

                // First() throws when no category element exists, and the catch turns that into an
                // empty string; a missing attribute makes the cast return null instead.
                XElement element = doc.Root.Elements("category").First();
                return (string)element.Attribute("categoryName");
            }
            catch (Exception ex)
            {
                StandardAddInServer._logger.Error("LoadXMLCategory failed. " + ex.Message);
                return string.Empty;
            }
        }

        public string LoadXMLLibrary()
        {
            try
            {
                string filename = GetFilePath();
                XDocument doc = XDocument.Load(filename);
                StandardAddInServer._logger.Info("LoadXMLibrary called. Filename: " + filename);

                // Only libraryName is read back, although the save also writes the display name
                // and path.
                XElement element = doc.Root.Elements("library").First();
                return (string)element.Attribute("libraryName");
            }
            catch (Exception ex)
            {
                StandardAddInServer._logger.Error("LoadXMLLibrary failed. " + ex.Message);
                return string.Empty;
            }
        }

        public string LoadXMLToleranceLimitFitsType()
        {
            try
            {
                string filename = GetFilePath();
                XDocument doc = XDocument.Load(filename);
                StandardAddInServer._logger.Info("LoadXMLTolreanceLimitsFitsType called. Filename: " + filename);

                // Same pattern as LoadXMLCategory: no element gives an empty string, while an
                // element without the attribute gives null.
                XElement element = doc.Root.Elements("toleranceLimitFits").First();
                return (string)element.Attribute("toleranceLimitFitsType");
            }
            catch (Exception ex)
            {
                StandardAddInServer._logger.Error("LoadXMLTolreanceLimitsFitsType failed. " + ex.Message);
                return string.Empty;
            }
        }

        public void SaveXMLFile(IEnumerable<ToleranceConfigurationRecord> toleranceRecords, IEnumerable<TappedHoleConfigurationRecord> tappedHoleRecords, string categoryName)
        {
            SaveXMLFile(toleranceRecords, tappedHoleRecords, categoryName, null, null);
        }

        public void SaveXMLFile(IEnumerable<ToleranceConfigurationRecord> toleranceRecords,
            IEnumerable<TappedHoleConfigurationRecord> tappedRecords, string categoryName,
            string toleranceLimitFitsType, Inventor.AssetLibrary library)
        {
            // The method returns early here only when both lists are null.
            if (toleranceRecords == null && tappedRecords == null)
                return;

            // Saving after a license truncation would drop the records that were not loaded, so
            // the user must confirm. No leaves the file untouched, and Yes clears the flag and
            // goes on.
            if (_hasReducedBecauseLicense)
            {
                var result = MessageBox.Show(string.Format(Inv.Properties.Resources.ConfigurationsReducedBecauseLicense_NotSave, 2), Inv.Properties.Resources.Name, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.No)
                    return;
                else
                    _hasReducedBecauseLicense = false;
            }

            StandardAddInServer._logger.Info("SaveXmlFile called. ");

            XDocument doc = new XDocument();


            // Inside the root the order is category, optional toleranceLimitFits, optional
            // library, then the tolerance list and the tapped-hole list, using the element names
            // the load methods look up.
            XElement confElement = new XElement("configurations");

            XElement element = new XElement("category", new XAttribute("categoryName", categoryName));
            confElement.Add(element);

            // A null or empty fits type leaves out the element, so LoadXMLToleranceLimitFitsType
            // later returns an empty string.
            if (!string.IsNullOrEmpty(toleranceLimitFitsType))
            {
                element = new XElement("toleranceLimitFits",
                    new XAttribute("toleranceLimitFitsType", toleranceLimitFitsType));
                confElement.Add(element);
            }

            if (library != null)
            {
                element = new XElement("library",
                    new XAttribute("libraryName", library.InternalName),
                    new XAttribute("libraryDisplayName", library.DisplayName),
                    new XAttribute("libraryPath", library.FullFileName));
                confElement.Add(element);
            }

            XElement listElement = new XElement("toleranceConfigurations");
            confElement.Add(listElement);

            foreach (var record in toleranceRecords)
            {
                // Display names and style names are written, and on load GetColorStyle and
                // GetToleranceStyle receive these same strings.
                element = new XElement("configuration",
                    new XAttribute("colorStyle", record.ColorStyleName),
                    new XAttribute("toleranceStyle", record.StyleName));

                listElement.Add(element);
            }

            listElement = new XElement("tappedHoleConfigurations");
            confElement.Add(listElement);

            foreach (var record in tappedRecords)
            {
                element = new XElement("configuration",
                    new XAttribute("colorStyle", record.ColorStyleName),
                    new XAttribute("tappedHoleStyle", record.StyleName));

                listElement.Add(element);
            }

            doc.Add(confElement);
            string filename = GetFilePath();

            // Only writing the file is guarded; a failure is logged and shown to the user, not
            // rethrown.
            try
            {
                doc.Save(filename);
                StandardAddInServer._logger.Info("SaveXmlFile done. File: " + filename);
            }
            catch(Exception ex)
            {
                StandardAddInServer._logger.Info("SaveXmlFile error. File: " + filename + " Exception: " + ex.Message);
                MessageBox.Show(string.Format(Inv.Properties.Resources.SaveXMLFileError, filename, ex.Message));
            }
        }
        /// <summary>
        /// EN: GetFilePath from own installation path
        /// DE: Pfad der Datei aus dem Installationspfad der Anwendung ermitteln
        /// </summary>
        private string GetFilePath()
        {
            // The file lives two levels above the application path, under the configured folder
            // and a subfolder named by Inventor's language code, so each language has its own
            // file.
            string filename = Path.Combine(StandardAddInServer.GetApplicationsPath(),
                "..", "..", Inv.Properties.Settings.Default.XMLFilePath,
                _addIn.InventorApplication.LanguageCode,
                Inv.Properties.Settings.Default.XMLFileName);

            // EN: Check if the xml file does not exists then create a new one
            // DE: Prüfe, ob die XML-Datei nicht existiert und lege sie in diesem Fall neu an.
            if (!File.Exists(filename))
            {
                StandardAddInServer.MsgBox(string.Format(Inv.Properties.Resources.CreatingConfigurationFile, filename));

                string  directoryInfoFull = Path.GetDirectoryName(filename);
                DirectoryInfo directoryinfo = Directory.CreateDirectory(directoryInfoFull);
                // File.Create returns an open stream; disposing it at once releases the handle so
                // XDocument.Load or Save can open the file afterwards.
                File.Create(filename).Dispose();
            }
            return filename;
        }
    }
}
