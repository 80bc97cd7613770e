/*
 * Extension helpers that turn icons and bitmaps into the picture type that COM buttons take, and
 * map the add-in's ribbon and tab enums to the names Inventor looks them up by.
 */
using System;
using System.Drawing;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    public static class InventorExtensions
    {
        public static stdole.IPictureDisp ToIPictureDisp(this Icon icon)
        {
            // Delegates to PictureConverter, which throws ArgumentNullException on null and
            // converts icons through a bitmap.
            return PictureConverter.ToIPictureDisp(icon);
        }

        public static stdole.IPictureDisp ToIPictureDisp(this Bitmap bitmap)
        {
            return PictureConverter.ToIPictureDisp(bitmap);
        }

        /// <summary>
        /// Maps a ribbon flag to the name of the Inventor ribbon it stands for.
        /// </summary>
        public static string GetRibbonName(this InventorRibbons ribbon)
        {
            // UIManager passes one flag at a time. The Inventor flag gives "Drawing", FileRibbon
            // gives "Assembly" and six other flags give "Part"; any other value falls to its enum
            // name, e.g. Part gives "Part" and ZeroDoc gives "ZeroDoc".
            switch (ribbon)
            {
                case InventorRibbons.Inventor: return "Drawing";
                case InventorRibbons.FileRibbon: return "Assembly";
                case InventorRibbons.ApplicationMenu:
                case InventorRibbons.PanelAnnotation:
                case InventorRibbons.ToolsTab:
                case InventorRibbons.PartRibbon:
                case InventorRibbons.ID_3D_Model:
                case InventorRibbons.PartRibbonMain: return "Part";
                default: return ribbon.ToString();
            }
        }

        public static string GetRibbonTabName(this InventorRibbonTab ribbonTab)
        {
            switch (ribbonTab)
            {
                case InventorRibbonTab.AddIns: return "id_AddInsTab";
                case InventorRibbonTab.Tools: return "id_TabTools";
                case InventorRibbonTab.Model: return "id_TabModel";
                case InventorRibbonTab.Sketch: return "id_TabSketch";
                // What's New is a panel of the Get Started tab.
                case InventorRibbonTab.GetStarted:
                case InventorRibbonTab.GetStartedWhatsNew: return "id_GetStarted";
                // Matching is by value, so aliases such as None or ToolsTab reach the cases above;
                // an undefined value, e.g. (InventorRibbonTab)7, throws here.
                default: throw new NotSupportedException("unsupported ribbon tab: " + ribbonTab.ToString());
            }
        }
    }
}
