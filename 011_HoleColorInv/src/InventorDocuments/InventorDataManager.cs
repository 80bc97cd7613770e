/*
 * Reads appearance data from Inventor for the hole-coloring add-in and builds a node for the
 * active document. Initialize stores the add-in, and every later call reaches Inventor through it,
 * so Initialize must run first. ReadInventorMaterialLibrary caches one appearance library in
 * _library. When the lookup fails, it falls back to a selection dialog. The category, color-style
 * and asset-import methods all read from that cached library. Tolerance and limits/fits lists are
 * built locally without touching Inventor.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.ViewModels;
using Hole.Color.Inv.Views;
using Inventor;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ColorStyle = Hole.Color.Inv.ViewModels.ColorStyle;
using InventorApplication = Inventor.Application;
using View = Inventor.View;

namespace Hole.Color.Inv.InventorDocuments
{
	/// <summary>
	/// static data manager. managed objects of external objects
	/// </summary>
	public static partial class InventorDataManager
	{
		/// <summary>
		/// Cached appearance library shared by the reading methods. It is null until a library is
		/// found or chosen, and it is set back to null when the selection dialog is cancelled.
		/// </summary>
		private static AssetLibrary _library = null;
		public static void Initialize(InventorAddIn addIn)
		{
			_addIn = addIn;
		}

		#region <<core methods>>

		/// <summary>
		/// Returns the cached library whenever one is set, so any name passed later is ignored. An
		/// empty name falls back to the default internal name, whose display name comes from
		/// resources. When the lookup throws, the user is told and the selection dialog's result is
		/// returned instead.
		/// </summary>
		public static AssetLibrary ReadInventorMaterialLibrary(string internalName, string displayName = "")
		{
			if (_library != null) return _library;
			if (string.IsNullOrEmpty(internalName))
			{
				internalName = "AFEFC330-5E61-4E24-814F-AE810148B79D";
			}
			StandardAddInServer._logger.Info($"reading inventor's material library {internalName}");
			if (internalName == "AFEFC330-5E61-4E24-814F-AE810148B79D") displayName = Properties.Resources.Key_InventorMaterialLibraray;
			try
			{
				// The indexer throws for an unknown internal name, which sends control to the
				// catch block.
				AssetLibrary library = _addIn.InventorApplication.AssetLibraries[internalName];
				StandardAddInServer._logger.Info($"inventor's material library {library.DisplayName} found. Internal Name: {library.InternalName} Path: {library.FullFileName}");
				_library = library;
				return library;
			}
			catch (Exception ex)
			{
				StandardAddInServer.MsgBox(string.Format(Properties.Resources.LibraryNotRead, displayName));
				StandardAddInServer._logger.Info($"reading inventor's material library {internalName} failed. DisplayName: {displayName} Fehler: {ex.Data}");
				// das angegeben Material gibt es nicht dann auswahlmenü
				return SelectAlternativLibrary();
			}
		}

		/// <summary>
		/// Lists every library in a modal dialog. On confirmation the chosen library is cached and
		/// returned; otherwise the cache is cleared and null is returned, so callers must handle
		/// null.
		/// </summary>
		internal static AssetLibrary SelectAlternativLibrary()
		{
			IEnumerable<Library> libraries = ReadOutAllLibraries();
			// ReadOutAllLibraries gives null rather than an empty list when there are no
			// libraries, so both cases lead to the message.
			if (libraries == null || libraries.Count() == 0)
			{
				StandardAddInServer.MsgBox(string.Format(Properties.Resources.NoLibrariesAvailable));
				return null;
			}
			AlternativLibraryViewModel viewModel = new AlternativLibraryViewModel(libraries);
			AlternativLibraryView view = new AlternativLibraryView(_addIn);
			view.DataContext = viewModel;
			StandardAddInServer._logger.Info($"preparing dialog for alternativ library choosing done");
			view.Topmost = true;

			view.ShowDialog();

			// DialogResult is nullable, so a dialog closed without a result counts as cancelled.
			if ((view.DialogResult ?? false))
			{
				_library = viewModel.SelectedLibrary.InventorLibrary;
				return _library;
			}
			_library = null;

			return null;
		}

		/// <summary>
		/// Lists the display names of categories holding at least one asset without a texture.
		/// ReadInventorColorStyles applies the same filter, so each listed category yields at least
		/// one color style. Errors are logged and shown, and null is returned.
		/// </summary>
		public static IList<string> ReadInventorMaterialLibraryCategoeries(AssetLibrary library)
		{
			try
			{
				StandardAddInServer._logger.Info($"reading inventor's material library categories");
				IList<string> categories = new List<string>();
				foreach (AssetCategory category in library.AppearanceAssetCategories)
				{
					if (category.Assets.Cast<Asset>().Where(a => !a.HasTexture).Count() > 0) categories.Add(category.DisplayName);
				}
				return categories;
			}
			catch (Exception ex)
			{
				StandardAddInServer._logger.Error($"Can't read categories in library {ex.Message}");
				StandardAddInServer.MsgBox(Properties.Resources.ErrorReadCategoriesInLibrary);
				return null;
			}
		}

		/// <summary>
		/// Wraps each Inventor asset library in a Library entry for the dialog. The entry keeps the
		/// Inventor object, so the chosen entry can be cached directly.
		/// </summary>
		private static IEnumerable<Library> ReadOutAllLibraries()
		{
			List<Library> libs = null;
			foreach (AssetLibrary library in _addIn.InventorApplication.AssetLibraries)
			{
				// The list is created only when the first library is seen, so zero libraries
				// leaves the result null.
				if (libs == null) libs = new List<Library>();
				StandardAddInServer._logger.Info($"DisplayName: {library.DisplayName} File: {library.FullFileName} Internal: {library.InternalName} Readonly: {library.IsReadOnly}");

				Library lib = new Library();
				lib.DisplayName = library.DisplayName;
				lib.FullName = library.FullFileName;
				lib.InventorLibrary = library;
				lib.CategoryCount = library.AppearanceAssetCategories.Count;
				libs.Add(lib);
			}
			return libs.AsEnumerable();
		}

		/// <summary>
		/// Fixed, localized option names, in the order stacked, linear, size limits, show
		/// tolerance.
		/// </summary>
		public static IList<string> ReadInventorToleranceLimitFitsTypes()
		{
			StandardAddInServer._logger.Info($"creating inventor's tolerance limits/fits types");
			List<string> types = new List<string>();
			types.Add(Properties.Resources.LimitsFitsStacked);
			types.Add(Properties.Resources.LimitsFitsLinear);
			types.Add(Properties.Resources.LimitsFitsSizeLimits);
			types.Add(Properties.Resources.LimitsFitsShowTolerance);
			return types;
		}

		/// <summary>
		/// Requires a library in _library, since nothing guards against null here. Returns null
		/// when no category has the given display name, and the first match wins. Textured assets
		/// are skipped. Each remaining asset becomes a style with its name, display name and the
		/// color from GetAssetColor, which may be null.
		/// </summary>
		public static IList<ColorStyle> ReadInventorColorStyles(string categoryName)
		{
			StandardAddInServer._logger.Info($"reading inventor's color styles for category {categoryName}");
			List<ColorStyle> colorStyles = new List<ColorStyle>();
			AssetCategory category = null;
			foreach (AssetCategory cat in _library.AppearanceAssetCategories)
			{
				if (cat.DisplayName == categoryName) { category = cat; break; }
			}
			if (category == null) return null;
			foreach (Asset asset in category.Assets)
			{
				// texture asset skipp
				if (asset.HasTexture) continue;
				ColorStyle colorStyle = new ColorStyle();
				colorStyle.Name = asset.Name;
				colorStyle.DisplayName = asset.DisplayName;
				colorStyle.Color = GetAssetColor(asset);
				colorStyles.Add(colorStyle);
			}
			return colorStyles;
		}

		/// <summary>
		/// Builds 25 letter groups of 18 grades each, 450 styles in all, in the listed letter
		/// order.
		/// </summary>
		public static IList<ToleranceStyle> ReadInventorToleranceStyles()
		{
			StandardAddInServer._logger.Info($"creating inventor's tolerances");
			List<ToleranceStyle> styles = new List<ToleranceStyle>();
			AddToleranceStyle(styles, "A");
			AddToleranceStyle(styles, "B");
			AddToleranceStyle(styles, "C");
			AddToleranceStyle(styles, "CD");
			AddToleranceStyle(styles, "D");
			AddToleranceStyle(styles, "E");
			AddToleranceStyle(styles, "EF");
			AddToleranceStyle(styles, "F");
			AddToleranceStyle(styles, "FG");
			AddToleranceStyle(styles, "G");
			AddToleranceStyle(styles, "H");
			AddToleranceStyle(styles, "JS");
			AddToleranceStyle(styles, "J");
			AddToleranceStyle(styles, "K");
			AddToleranceStyle(styles, "M");
			AddToleranceStyle(styles, "N");
			AddToleranceStyle(styles, "P");
			AddToleranceStyle(styles, "R");
			AddToleranceStyle(styles, "S");
			AddToleranceStyle(styles, "U");
			AddToleranceStyle(styles, "X");
			AddToleranceStyle(styles, "Z");
			AddToleranceStyle(styles, "ZA");
			AddToleranceStyle(styles, "ZB");
			AddToleranceStyle(styles, "ZC");
			return styles;
		}

		public static IList<TappedHoleStyle> ReadInventorTappedHoleStyles()
		{
			StandardAddInServer._logger.Info($"creating inventor's tapped hole styles");
			List<TappedHoleStyle> styles = new List<TappedHoleStyle>();

			return styles;
		}

		/// <summary>
		/// Finds the category by display name and the asset by name in the cached library, then
		/// copies the asset into the given part document and returns the copy. A missing category
		/// makes First throw. That case, a missing asset or an unset library all end in the catch,
		/// which logs, informs the user and returns null.
		/// </summary>
		internal static Asset ImportAsset(string assetName, string categoryName, InventorApplication inventorApplication, PartDocument cDoc)
		{
			try
			{
				StandardAddInServer._logger.Info($"ImportAsset called for: {cDoc.FullFileName} asset: {assetName} category: {categoryName}");
				AssetCategories categories = _library.AppearanceAssetCategories;
				AssetCategory category = categories.Cast<AssetCategory>().Where(c => c.DisplayName == categoryName).First();
				Asset docAsset = category.Assets[assetName];
				StandardAddInServer._logger.Info("DocumentAsset imported");
				var newAsset = docAsset.CopyTo(cDoc);

				return newAsset;
			}
			catch (Exception)
			{
				StandardAddInServer._logger.Error($"ImportAsset - exception {cDoc.FullFileName}");
				StandardAddInServer.MsgBox(string.Format(Properties.Resources.AssetNotLoadable, assetName));
				return null;
			}

		}

		#endregion
		/// <summary>
		/// Appends the letter followed by 1 to 18, for example "H1" through "H18" for letter "H".
		/// </summary>
		private static void AddToleranceStyle(IList<ToleranceStyle> toleranceStyles, string letter)
		{
			for (int num = 1; num <= 18; num++)
			{
				toleranceStyles.Add(new ToleranceStyle
				{
					Name = letter + num
				});
			}
		}

		/// <summary>
		/// Prefers the color value named "generic_diffuse". Otherwise it returns the first color
		/// value, in index order, whose name is not "common_Tint_color", or null if none qualifies.
		/// </summary>
		public static Inventor.Color GetAssetColor(Asset asset)
		{
			StandardAddInServer._logger.Info($"getting color of asset: {asset.Name}");
			ColorAssetValue cav = asset.Cast<AssetValue>().FirstOrDefault(v => v.ValueType == AssetValueTypeEnum.kAssetValueTypeColor && v.Name == "generic_diffuse") as ColorAssetValue;
			if (cav != null)
			{
				return cav.Value;
			}
			// Asset values are indexed from 1 to Count, as in Inventor's collections.
			for (int n = 1; n <= asset.Count; n++)
			{
				AssetValue value = asset[n] as AssetValue;
				if (value.ValueType == AssetValueTypeEnum.kAssetValueTypeColor)
				{
					ColorAssetValue tcav = value as ColorAssetValue;
					if (tcav.Name != "common_Tint_color")
					{
						return tcav.Value;
					}
				}
			}
			return null;
		}

		#region <<document structure>>

		/// <summary>
		/// Returns null after telling the user when no document is open, or when the active one is
		/// neither a part nor an assembly. The node is created without a parent, and its
		/// constructor runs Read, so the structure is read while the node is being built.
		/// </summary>
		public static InventorDocument ReadInventorStructure()
		{
			StandardAddInServer._logger.Info($"reading inventors model structure");
			InventorDocument structure = null;
			Inventor.Document doc = _addIn.InventorApplication.ActiveDocument;
			if (doc == null)
			{
				StandardAddInServer.MsgBox(string.Format(Properties.Resources.OpenPartOrAssembly));
				return structure;
			}
			if (doc.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject && doc.DocumentType != DocumentTypeEnum.kPartDocumentObject)
			{
				StandardAddInServer.MsgBox(string.Format(Properties.Resources.OpenPartOrAssembly));
				return structure;
			}
			// prepare node
			if (doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
			{
				structure = new InventorAssemblyDocument(doc, null);
			}
			else
			{
				structure = new InventorPartDocument(doc, null);
			}
			return structure;
		}

		#endregion
	}
}
