// Stands in for Inventor.UserInterfaceManager: Inventor's ribbon user interface with the
// ribbons of each kind of document and their standard tabs, empty until add-ins add to them.
namespace Inventor.Stub
{
    public class StubUserInterfaceManager : UserInterfaceManager
    {
        public StubUserInterfaceManager()
        {
            foreach (var ribbonName in new[] { "ZeroDoc", "Part", "Assembly", "Drawing", "Presentation" })
            {
                var ribbon = new StubRibbon(ribbonName);
                ribbon.RibbonTabs.Add("Get Started", "id_GetStarted", "");
                if (ribbonName == "Part" || ribbonName == "Assembly")
                {
                    ribbon.RibbonTabs.Add("3D Model", "id_TabModel", "");
                }
                if (ribbonName != "ZeroDoc" && ribbonName != "Presentation")
                {
                    ribbon.RibbonTabs.Add("Sketch", "id_TabSketch", "");
                }
                ribbon.RibbonTabs.Add("Tools", "id_TabTools", "");
                ribbon.RibbonTabs.Add("Add-Ins", "id_AddInsTab", "");
                Ribbons.Items.Add(ribbon);
            }
        }

        Ribbons UserInterfaceManager.Ribbons => Ribbons;

        public StubRibbons Ribbons { get; } = new StubRibbons();

        public InterfaceStyleEnum InterfaceStyle { get; set; } = InterfaceStyleEnum.kRibbonInterface;
    }
}
