using System;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace AutoCAD.Extensions.ApplicationServices
{
    public static class ApplicationExtensions
    {
        /// <summary>
        /// True while AutoCAD shows its dark theme (system variable COLORTHEME 0).
        /// </summary>
        public static bool IsDarkTheme => Convert.ToInt32(Application.GetSystemVariable("COLORTHEME")) == 0;
    }
}
