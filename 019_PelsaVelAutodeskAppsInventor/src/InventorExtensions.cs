using System;
using System.Drawing;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    public static class InventorExtensions
    {
        public static stdole.IPictureDisp ToIPictureDisp(this Icon icon)
        {
            return PictureConverter.ToIPictureDisp(icon);
        }

        public static stdole.IPictureDisp ToIPictureDisp(this Bitmap bitmap)
        {
            return PictureConverter.ToIPictureDisp(bitmap);
        }

        /// <summary>
        /// Maps a tab to the internal name the ribbon uses to look tabs up.
        /// </summary>
        public static string GetRibbonTabName(this InventorRibbonTab ribbonTab)
        {
            switch (ribbonTab)
            {
                case InventorRibbonTab.AddIns: return "id_AddInsTab";
                case InventorRibbonTab.Tools: return "id_TabTools";
                case InventorRibbonTab.Model: return "id_TabModel";
                case InventorRibbonTab.Sketch: return "id_TabSketch";
                case InventorRibbonTab.GetStarted: return "id_GetStarted";
                // GetStartedWhatsNew has no mapping and ends up here.
                default: throw new NotSupportedException("unsupported ribbon tab: " + ribbonTab.ToString());
            }
        }
    }
}
