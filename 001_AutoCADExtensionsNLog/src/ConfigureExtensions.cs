/*
 * Builds an NLog LogFactory from the nlog.config file that sits beside the add-in's assembly. If
 * that file is missing, it prints a warning on the active document's command line and returns
 * null.
 */
using NLog;
using System;
using System.IO;

namespace AutoCAD.Extensions.NLog
{
    public static class ConfigureExtensions
    {
        public static LogFactory CreateLogFactory(this Type addinType)
        {
            var nlogConfigFile = Path.Combine(Path.GetDirectoryName(addinType.Assembly.Location), "nlog.config");
            if (!File.Exists(nlogConfigFile))
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.Editor.WriteMessage("\nWarning: Could not find nlog.config for "
                                                                                                                    + $"{addinType.Assembly.GetName().Name} at {nlogConfigFile}");
                // Callers must check for null, because no fallback factory is created.
                return null;
            }

            return new LogFactory().LoadConfiguration(nlogConfigFile);
        }
    }
}
