using System;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace AutoCAD.Extensions.ApplicationServices
{
    public static class ApplicationExtensions
    {
        /// <summary>
        /// True while AutoCAD shows its dark theme (system variable COLORTHEME 0).
        /// </summary>
        public static bool IsDarkTheme => Convert.ToInt32(Application.GetSystemVariable("COLORTHEME")) == 0;

        /// <summary>
        /// The verticals that run besides AutoCAD: Civil when Civil 3D's .NET API (AeccDbMgd) is loaded.
        /// </summary>
        public static AutoCADWorkloads AvailableWorkloads
            => AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.GetName().Name == "AeccDbMgd") ? AutoCADWorkloads.Civil : AutoCADWorkloads.None;
    }
}
