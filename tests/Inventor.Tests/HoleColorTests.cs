/*
 * Tests the Hole Color add-in, which colours hole features by their fit tolerance or tapped-hole
 * size with appearances from a material library, together with the readers behind it. Start
 * activates the add-in on a de-DE StubApplication, adds the shared Library and writes the
 * Configurations XML where the add-in reads it, so every test that loads configurations must call
 * Start first. TestAction exposes ActionColor's protected state, which lets the load and pick
 * steps be checked directly, while the dye test goes through the AutoColorCommand button. The
 * remaining tests call InventorDataManager, TappedHoleStyle and the record types without any
 * document.
 */
using Hole.Color.Inv.Actions;
using Hole.Color.Inv.Commands;
using Hole.Color.Inv.Extensions;
using Hole.Color.Inv.InventorDocuments;
using Hole.Color.Inv.ViewModels;
using Inventor.Stub;
using PelsaVel.Autodesk.Apps.Inventor;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using HoleColorServer = Hole.Color.Inv.StandardAddInServer;
using HoleColorSettings = Hole.Color.Inv.Properties.Settings;

namespace Inventor.Tests
{
    /// <summary>
    /// 011 Hole Color on the stand-in. Its actions hold WPF dialogs: ActionAssignTolerances (a
    /// ToleranceView field) does not load under Mono, and the dialogs, SaveXMLFile and every
    /// message box (WPF MessageBox) do not run; those tests start behind them.
    /// </summary>
    public class HoleColorTests
    {
        /// <summary>
        /// The same library GUID appears in Library and in the XML, so the saved configuration
        /// names the library that the application offers.
        /// </summary>
        private const string MaterialLibrary = "AFEFC330-5E61-4E24-814F-AE810148B79D";

        /// <summary>
        /// InventorDataManager keeps the library it read for the life of the process, so every test
        /// offers the same one.
        /// </summary>
        private static readonly StubAssetLibrary Library = new StubAssetLibrary("Inventor Material Library", MaterialLibrary,
            new StubAssetCategory("Textures", new StubAsset("Wood-1", "Wood", true)),
            new StubAssetCategory("Plain colours",
                new StubAsset("Prism-101", "Red", false, new StubColorAssetValue("common_Tint_color", 9, 9, 9), new StubColorAssetValue("generic_diffuse", 255, 0, 0)),
                new StubAsset("Prism-102", "Blue", false, new StubColorAssetValue("generic_diffuse", 0, 0, 255)),
                new StubAsset("Wood-2", "Oak", true)));

        /// <summary>
        /// The file as the Define dialog saves it (ConfigurationsManager.SaveXMLFile): H7 red,
        /// M2.5 blue.
        /// </summary>
        private const string Configurations = @"<configurations>
  <category categoryName=""Plain colours"" />
  <toleranceLimitFits toleranceLimitFitsType=""Limits/Fits - Linear"" />
  <library libraryName=""" + MaterialLibrary + @""" libraryDisplayName=""Inventor Material Library"" libraryPath=""Inventor Material Library.adsklib"" />
  <toleranceConfigurations>
    <configuration colorStyle=""Red"" toleranceStyle=""H7"" />
  </toleranceConfigurations>
  <tappedHoleConfigurations>
    <configuration colorStyle=""Blue"" tappedHoleStyle=""M2.5"" />
  </tappedHoleConfigurations>
</configurations>";

        /// <summary>
        /// Reaches the protected loading and picking that the three actions share.
        /// </summary>
        private class TestAction : ActionColor
        {
            /// <summary>
            /// Collects what the selection handler receives, so a test can check which entities a
            /// pick delivered.
            /// </summary>
            public readonly List<object> Picked = new List<object>();

            public TestAction(InventorAddIn addIn) : base(addIn)
            {
            }

            /// <summary>
            /// These properties expose protected fields of ActionColor for assertions only.
            /// </summary>
            public IList<ConfigurationRecord> Configurations => _configurations;
            public string Category => _category;
            public InventorPartDocument Part => _document;
            /// <summary>
            /// The cast lets the test fire a selection by hand on the select events the action
            /// obtained from the StubApplication.
            /// </summary>
            public StubSelectEvents SelectEvents => (StubSelectEvents)_selectEvents;

            /// <summary>
            /// Replaces the base handler so that a pick records the selected entities and does
            /// nothing else.
            /// </summary>
            protected override SelectEventsSink_OnSelectEventHandler SelectHandler => (entities, device, model, view, v) => Picked.AddRange(entities.Cast<object>());

            /// <summary>
            /// Returns the result of LoadConfigurations, which the tests expect to be true once
            /// Start has written the file.
            /// </summary>
            public bool Load() => LoadConfigurations();

            public void Pick() => PickAndChange();
        }

        /// <summary>
        /// The add-in on a German Inventor with the library and its configuration file written.
        /// </summary>
        private static HoleColorServer Start(out StubApplication application)
        {
            var addIn = StandIn.Activate<HoleColorServer>(out application);
            // The language is set after activation but before any load, because the configuration
            // path and the tapped-size culture both depend on it.
            application.LanguageCode = "de-DE";
            // Library is shared between tests, but each test has a fresh application, so it is
            // added again every time.
            application.AssetLibraries.Items.Add(Library);
            // The folder may not exist yet; the file is rewritten on every Start, which also
            // undoes the shortened table the Define test writes.
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigurationFile));
            File.WriteAllText(ConfigurationFile, Configurations);
            return addIn;
        }

        /// <summary>
        /// Where ConfigurationsManager.GetFilePath looks on a German Inventor.
        /// </summary>
        private static string ConfigurationFile => Path.Combine(HoleColorServer.GetApplicationsPath(), "..", "..", HoleColorSettings.Default.XMLFilePath, "de-DE", HoleColorSettings.Default.XMLFileName);

        private static StubPartDocument OpenPart(StubApplication application, params object[] features)
        {
            // The part is added to the application's Documents so that the action can reach it
            // through the application.
            return (StubPartDocument)((StubDocuments)application.Documents).Add(new StubPartDocument(application, "/tmp/part.ipt", false, "Generic", features));
        }

        /// <summary>
        /// Null-conditional so that an uncoloured feature or face compares as null instead of
        /// throwing.
        /// </summary>
        private static string Colour(Asset asset) => asset?.DisplayName;

        [Fact]
        public void ActivateWithTheLicenceRefusedRegistersOnlyLicenceAndAbout()
        {
            var addIn = StandIn.Activate<HoleColorServer>(out var application);

            // Without a valid licence, the Part ribbon's add-ins tab panel holds only the
            // licence-info and about buttons, in that order, and no UICADsysHoleColor definitions
            // are created.
            var panel = ((StubRibbonTab)application.Ribbon("Part").RibbonTabs["id_AddInsTab"]).RibbonPanels["PelsaVel_HOLE_COLOR_Inv_ADDIN_PANEL_2022"];
            Assert.Equal(new[] { "CAD.Inventor.HoleColorInventorLicenseInfo", "CAD.Inventor.HoleColorInventorAbout" },
                panel.CommandControls.Items.Select(c => c.ControlDefinition.InternalName));
            Assert.DoesNotContain(((StubCommandManager)application.CommandManager).ControlDefinitions.Items, d => d.InternalName.StartsWith("UICADsysHoleColor"));

            // Deactivate removes the definitions the add-in created, leaving only AppCustomizeCmd.
            addIn.Deactivate();
            Assert.Equal(new[] { "AppCustomizeCmd" }, ((StubCommandManager)application.CommandManager).ControlDefinitions.Items.Select(d => d.InternalName));
        }

        [Fact]
        public void DyeAutomaticallyColoursTheMatchingHolesOfTheAssemblysPartsWithTheirPatternsAndMirrors()
        {
            // The fitted hole carries H7 and matches the red record; the plain hole has neither a
            // fit nor a tapped size; the tapped hole has the German spelling M2,5 and matches the
            // blue M2.5 record.
            var fitted = new StubHoleFeature("Hole1", 0.8);
            fitted.HoleDiameter.Tolerance.SetToFits(ToleranceTypeEnum.kLimitsFitsStackedTolerance, "H7", "");
            var plain = new StubHoleFeature("Hole2", 0.8);
            var tapped = new StubHoleFeature("Hole3", 0.205, "M2,5 x 0,45");
            // Each pattern or mirror repeats one hole, so its element faces must take that hole's
            // colour: red for the rectangular pattern, none for the circular one, blue for the
            // mirror.
            var pattern = new StubPatternFeature(ObjectTypeEnum.kRectangularPatternFeatureObject, "Pattern1", 2, fitted);
            var circle = new StubPatternFeature(ObjectTypeEnum.kCircularPatternFeatureObject, "Pattern2", 3, plain);
            var mirror = new StubPatternFeature(ObjectTypeEnum.kMirrorFeatureObject, "Mirror1", 1, tapped);
            // A second part with its own H7 hole and pattern checks that each part receives its
            // own copy of the appearance.
            var otherFitted = new StubHoleFeature("Hole1", 0.8);
            otherFitted.HoleDiameter.Tolerance.SetToFits(ToleranceTypeEnum.kLimitsFitsStackedTolerance, "H7", "");
            var otherPattern = new StubPatternFeature(ObjectTypeEnum.kRectangularPatternFeatureObject, "Pattern1", 2, otherFitted);
            var addIn = Start(out var application);
            var part = new StubPartDocument(application, "/tmp/part.ipt", false, "Generic", fitted, plain, tapped, pattern, circle, mirror);
            var otherPart = new StubPartDocument(application, "/tmp/other.ipt", false, "Generic", otherFitted, otherPattern);
            // Both parts are reached only as occurrences of the assembly, which is the active
            // assembly the command works through.
            var assembly = new StubAssemblyDocument(application, "/tmp/assembly.iam");
            ((StubComponentOccurrences)assembly.ComponentDefinition.Occurrences).Add(part);
            ((StubComponentOccurrences)assembly.ComponentDefinition.Occurrences).Add(otherPart);
            ((StubDocuments)application.Documents).Add(assembly);
            // as Activate makes the button once the licence is valid
            var command = new AutoColorCommand(addIn);
            // The internal name given here is the one the test fires below.
            command.CreateButton("Dye automatically", "UICADsysHoleColorDyeAuto", CommandTypesEnum.kFilePropertyEditCmdType, addIn.AddInGuid.ToString(), "", "", null, ButtonDisplayEnum.kDisplayTextInLearningMode);

            // Execute runs the whole colouring within the call, so the command is no longer
            // running once it returns.
            application.Button("UICADsysHoleColorDyeAuto").Execute();

            Assert.Equal("Red", Colour(fitted.Appearance));
            Assert.All(pattern.PatternElements.Cast<FeaturePatternElement>().SelectMany(e => e.Faces.Cast<Face>()), f => Assert.Equal("Red", Colour(f.Appearance)));
            // German Inventor writes M2,5 for the saved M2.5; the size is cut at the first space
            Assert.Equal("Blue", Colour(tapped.Appearance));
            Assert.Equal("Blue", Colour(mirror.PatternElements.Cast<FeaturePatternElement>().Single().Faces.Cast<Face>().Single().Appearance));
            // No record matches the plain hole, so it and its circular pattern keep a null
            // appearance.
            Assert.Null(plain.Appearance);
            Assert.All(circle.PatternElements.Cast<FeaturePatternElement>().SelectMany(e => e.Faces.Cast<Face>()), f => Assert.Null(f.Appearance));
            // the library's appearances were copied into the part once each
            Assert.Equal(new[] { "Prism-101", "Prism-102" }, part.AppearanceAssets.Cast<Asset>().Select(a => a.Name));
            // the other part's pattern faces carry that part's own copy
            Assert.All(otherPattern.PatternElements.Cast<FeaturePatternElement>().SelectMany(e => e.Faces.Cast<Face>()),
                f => Assert.Same(otherPart.AppearanceAssets.Cast<Asset>().Single(a => a.Name == "Prism-101"), f.Appearance));
            // With two parts coloured, the count of one shows that the assembly is updated once
            // for the whole run.
            Assert.Equal(1, assembly.UpdateCount);
            Assert.False(command.IsRunning);
        }

        [Fact]
        public void AssignTolerancesGivesThePickedHoleTheChosenFitAndTheColourOfItsRecordWithItsPatternAndMirrorFaces()
        {
            // One hole is repeated by both a circular pattern and a mirror, so colouring it must
            // reach both sets of faces.
            var hole = new StubHoleFeature("Hole1", 0.8);
            var pattern = new StubPatternFeature(ObjectTypeEnum.kCircularPatternFeatureObject, "Pattern1", 4, hole);
            var mirror = new StubPatternFeature(ObjectTypeEnum.kMirrorFeatureObject, "Mirror1", 1, hole);
            var action = new TestAction(Start(out var application));
            var part = OpenPart(application, hole, pattern, mirror);
            // Load must succeed before the steps below, because they use the Configurations and
            // Category that it fills.
            Assert.True(action.Load());

            // the tolerance dialog lets the user pick features of the active part
            action.Pick();
            // Select simulates the user's click on the hole; the handler installed by Pick must
            // receive exactly that hole, and Pick must have set the part-feature filter.
            Assert.True(action.SelectEvents.Select(hole));
            Assert.Same(hole, action.Picked.Single());
            Assert.Equal(SelectionFilterEnum.kPartFeatureFilter, action.SelectEvents.Filters.Single());

            // what the dialog's handler (Make) does with the picked hole and the first record
            var record = action.Configurations.OfType<ToleranceConfigurationRecord>().First();
            // The fit is set with the linear type that the configuration file names.
            hole.HoleDiameter.Tolerance.SetToFits(ToleranceTypeEnum.kLimitsFitsLinearTolerance, record.StyleName, "");
            // SetColorToHole colours the hole, and ColorizePatternFaces then colours the faces of
            // each pattern and mirror that repeats it, both with the record's colour style.
            action.Part.SetColorToHole(hole, record.ColorStyle, action.Category, application);
            action.Part.ColorizePatternFaces(hole, record.ColorStyle, action.Category, application);

            Assert.Equal("H7", hole.HoleDiameter.Tolerance.HoleTolerance);
            Assert.Equal("Red", Colour(hole.Appearance));
            Assert.All(new[] { pattern, mirror }.SelectMany(p => p.PatternElements.Cast<FeaturePatternElement>()).SelectMany(e => e.Faces.Cast<Face>()),
                f => Assert.Equal("Red", Colour(f.Appearance)));
            // One colour, used on the hole and on all of its pattern faces, is copied into the
            // part only once.
            Assert.Single(part.AppearanceAssets.Cast<Asset>());
        }

        [Fact]
        public void DefineConfigurationsReadsTheSavedTableBackWithItsCategoryLibraryAndFit()
        {
            var addIn = Start(out var application);
            var action = new TestAction(addIn);
            // The manager is built on the same action and add-in, so it reads the same file.
            var manager = new Hole.Color.Inv.ConfigurationsManager(action, addIn);

            Assert.True(action.Load());

            Assert.Equal("Plain colours", action.Category);
            Assert.Equal("Limits/Fits - Linear", manager.LoadXMLToleranceLimitFitsType());
            // tapped-hole records come first
            Assert.Equal(new[] { "Blue M2.5 True", "Red H7 True" },
                action.Configurations.Select(r => r.ColorStyleName + " " + r.StyleName + " " + r.IsValid));
            // Index 1 is the red H7 record because tapped-hole records come first; its colour is
            // Prism-101's generic_diffuse value of 255, 0, 0, not its 9, 9, 9 tint.
            var red = action.Configurations[1].ColorStyle;
            Assert.Equal(new byte[] { 255, 0, 0 }, new[] { red.Color.Red, red.Color.Green, red.Color.Blue });
            // The tapped-hole style takes the application's de-DE culture, which is how the saved
            // M2.5 is later matched as M2,5.
            Assert.Equal("de-DE", ((TappedHoleConfigurationRecord)action.Configurations[0]).TappedHoleStyle.Culture);

            // a table of tapped-hole records alone is read as well
            File.WriteAllText(ConfigurationFile, Regex.Replace(Configurations, "<toleranceConfigurations>.*</toleranceConfigurations>", "<toleranceConfigurations />", RegexOptions.Singleline));
            // A fresh action ensures that nothing loaded from the full file remains.
            action = new TestAction(addIn);
            Assert.True(action.Load());
            Assert.Equal(new[] { "Blue M2.5" }, action.Configurations.Select(r => r.ColorStyleName + " " + r.StyleName));
        }

        [Fact]
        public void TheLibraryOffersItsCategoriesWithPlainColoursAndTheirUntexturedAssets()
        {
            // Textures is left out because its only asset, Wood-1, is flagged textured, while
            // Plain colours holds the untextured Red and Blue.
            Assert.Equal(new[] { "Plain colours" }, InventorDataManager.ReadInventorMaterialLibraryCategoeries(Library));
            // The load makes InventorDataManager read the library, which ReadInventorColorStyles
            // then draws on.
            Assert.True(new TestAction(Start(out _)).Load());
            // Oak is flagged textured and is left out.
            Assert.Equal(new[] { "Red", "Blue" }, InventorDataManager.ReadInventorColorStyles("Plain colours").Select(c => c.DisplayName));
            // A category that the library lacks gives null, not an empty list.
            Assert.Null(InventorDataManager.ReadInventorColorStyles("Metals"));
        }

        [Fact]
        public void AnAssetsColourIsItsDiffuseColourElseItsFirstColourButTheTint()
        {
            // Prism-101 has both a tint and a diffuse colour, and the diffuse red of 255 wins.
            Assert.Equal(255, InventorDataManager.GetAssetColor(Library.AppearanceAssetCategories.Cast<AssetCategory>().Last().Assets["Prism-101"]).Red);
            // With no diffuse value, the first colour that is not the tint is used, here
            // generic_color with red 7.
            var tinted = new StubAsset("a", "a", false, new StubColorAssetValue("common_Tint_color", 1, 1, 1), new StubColorAssetValue("generic_color", 7, 8, 9));
            Assert.Equal(7, InventorDataManager.GetAssetColor(tinted).Red);
            // An asset whose only colour is the tint has no colour, so the result is null.
            Assert.Null(InventorDataManager.GetAssetColor(new StubAsset("b", "b", false, new StubColorAssetValue("common_Tint_color", 1, 1, 1))));
        }

        [Fact]
        public void ToleranceStylesAreTheGradesOneToEighteenOfEachLetterAndFitsAreOfferedInFourKinds()
        {
            // 450 names are 25 letters times the grades 1 to 18: A1 to A18 fill indices 0 to 17,
            // B1 is index 18, and ZC18 comes last.
            var styles = InventorDataManager.ReadInventorToleranceStyles().Select(s => s.Name).ToList();
            Assert.Equal(450, styles.Count);
            Assert.Equal(new[] { "A1", "A18", "B1" }, new[] { styles[0], styles[17], styles[18] });
            Assert.Equal("ZC18", styles.Last());
            // Four distinct fit kinds must be offered.
            Assert.Equal(4, InventorDataManager.ReadInventorToleranceLimitFitsTypes().Distinct().Count());
        }

        [Fact]
        public void TappedSizesChangeTheirDecimalSeparatorToTheLanguages()
        {
            // NameDotChanged swaps the decimal separator for the culture's own: de-DE turns M2.5
            // into M2,5, en-US turns M2,5 back into M2.5, and a name without a separator stays as
            // it is.
            Assert.Equal("M2,5", new TappedHoleStyle { Name = "M2.5", Culture = "de-DE" }.NameDotChanged());
            Assert.Equal("M2.5", new TappedHoleStyle { Name = "M2,5", Culture = "en-US" }.NameDotChanged());
            Assert.Equal("M8", new TappedHoleStyle { Name = "M8", Culture = "de-DE" }.NameDotChanged());
        }

        [Fact]
        public void ARecordIsValidWithAColourAndAStyle()
        {
            // A tolerance style alone is not enough; IsValid also needs a colour style.
            var record = new ToleranceConfigurationRecord { ToleranceStyle = new ToleranceStyle { Name = "H7" } };
            Assert.False(record.IsValid);
            record.ColorStyle = new ColorStyle { DisplayName = "Red" };
            Assert.True(record.IsValid);
            Assert.Equal("Red", record.ColorStyleName);
            // A colour style without a Color gives an empty RGB string rather than null.
            Assert.Equal(string.Empty, record.ColorRGBString);
        }
    }
}
