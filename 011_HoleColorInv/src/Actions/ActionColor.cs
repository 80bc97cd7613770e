/*
 * Loads a material library and one of its categories, then reads the color, tolerance and tapped
 * hole styles and the saved configuration records into protected fields that derived actions
 * share. The constructor sets up InventorDataManager and the configurations manager.
 * LoadConfigurations must then return true before the lookup methods are used, because until then
 * the style lists are null. The lookups serve the IColorAction interface, which the configurations
 * manager receives as this action.
 */
using Inventor;
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.InventorDocuments;
using Hole.Color.Inv.ViewModels;
using Hole.Color.Inv.Views;
using Hole.Color.Inv.Properties;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Hole.Color.Inv.Actions
{
    internal abstract partial class ActionColor : IColorAction
    {
        /// <summary>
        /// Created in the constructor with this action as its IColorAction, so it can resolve style
        /// names through the lookups below.
        /// </summary>
        protected ConfigurationsManager _configurationsManager;

        protected string _category;
        protected IList<string> _categories;
        protected IList<ColorStyle> _colorStyles;
        protected IList<ToleranceStyle> _toleranceStyles;
        protected IList<TappedHoleStyle> _tappedHoleStyles;
        protected IList<ConfigurationRecord> _configurations;
        protected AssetLibrary _library;

        public ActionColor(InventorAddIn addIn)
        {
            _library = null;
            _addIn = addIn;
            // InventorDataManager is initialized here, before LoadConfigurations reads any library
            // through it.
            InventorDataManager.Initialize(_addIn);
            _configurationsManager = new ConfigurationsManager(this, _addIn);
        }

        /// <summary>
        /// Returns false without assigning _library when no library can be read or neither library
        /// has categories. Fields set before that point keep their new values.
        /// </summary>
        protected bool LoadConfigurations()
        {
            _category = _configurationsManager.LoadXMLCategory();
            string file = _configurationsManager.LoadXMLLibrary();
             
            AssetLibrary library = InventorDataManager.ReadInventorMaterialLibrary(file);
            if (library == null)
                return false;

            _categories = InventorDataManager.ReadInventorMaterialLibraryCategoeries(library);
            if (_categories == null)
                return false;

            // An empty category list makes the user pick another library. A null or empty category
            // list from that library ends the load with false.
            if (_categories.Count == 0)
            {
                StandardAddInServer._logger.Error($"There aren't any categories in library {library.FullFileName}");
                StandardAddInServer.MsgBox(string.Format(Resources.NoCategoriesInLibrary, library.DisplayName), false);
                library = InventorDataManager.SelectAlternativLibrary();
                if (library == null)
                    return false;
                _categories = InventorDataManager.ReadInventorMaterialLibraryCategoeries(library);
                if (_categories == null)
                    return false;
                if (_categories.Count == 0)
                    return false;
            }

            // useCategory becomes false when the stored category is empty or absent from the
            // library. For example, stored "X" with categories ["A","B"] shows a message, switches
            // to "A" and loads configurations with false.
            bool useCategory = true;
            //set first category when in xml is nothing
            if (string.IsNullOrEmpty(_category))
            {
                _category = _categories.First();
                useCategory = false;
            }

            if (!_categories.Contains(_category))
            {
                StandardAddInServer.MsgBox(string.Format(Resources.CategoryNotExists, _category), false);
                _category = _categories.First();
                useCategory = false;
            }          
            StandardAddInServer._logger.Info($@"category loading done; actual category is: {_category}");

            _colorStyles = InventorDataManager.ReadInventorColorStyles(_category);
            StandardAddInServer._logger.Info($@"color style loading done; color style are: {_colorStyles}");

            _toleranceStyles = InventorDataManager.ReadInventorToleranceStyles();
            StandardAddInServer._logger.Info($@"tolerance style loading done; actual tolerance styles are: {_toleranceStyles}");

            _tappedHoleStyles = InventorDataManager.ReadInventorTappedHoleStyles();
            StandardAddInServer._logger.Info($@"tapped hole style loading done; actual tapped hole styles are: {_tappedHoleStyles}");

            IEnumerable<ConfigurationRecord> configurations = _configurationsManager.LoadXMLConfigurations(useCategory);
            // When the manager returns null, _configurations keeps its previous value, which is
            // null on a fresh instance.
            if (configurations != null)
            {
                _configurations = _configurationsManager.LoadXMLConfigurations(useCategory).ToList();
                StandardAddInServer._logger.Info($@"configurations loading done; configurations are: {_configurations}");
            }

            if (_configurations == null || _configurations.Count == 0)
            {
                StandardAddInServer._logger.Info($@"There aren't any configurations");
            }

            // Assigned only on success, so _library is the library the categories came from,
            // including an alternative the user picked.
            _library = library;
            return true;
        }

        public ToleranceStyle GetToleranceStyle(string toleranceStyleName)
        {
            // Exact, case-sensitive name match. Returns null when nothing matches.
            return _toleranceStyles.FirstOrDefault(e => e.Name == toleranceStyleName);
        }

        public TappedHoleStyle GetTappedHoleStyle(string tappedHoleStyleName)
        {
            // An unknown name creates a style in the application's language and adds it to the
            // list. Later calls with that name return the same instance.
            TappedHoleStyle tappedHoleStyle = _tappedHoleStyles.FirstOrDefault(e => e.Name == tappedHoleStyleName);
            if (tappedHoleStyle == null)
            {
                tappedHoleStyle = new TappedHoleStyle
                {
                    Name = tappedHoleStyleName,
                    Culture = this._addIn.InventorApplication.LanguageCode
                };
                _tappedHoleStyles.Add(tappedHoleStyle);
            }

            return tappedHoleStyle;
        }

        public ColorStyle GetColorStyle(string colorStyleName)
        {
            // Matches on DisplayName, not Name.
            return _colorStyles.FirstOrDefault(e => e.DisplayName == colorStyleName);
        }
    }
}
