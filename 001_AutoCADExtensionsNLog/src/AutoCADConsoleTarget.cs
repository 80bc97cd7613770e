/*
 * Writes each rendered NLog event to the command line of whichever AutoCAD document is active at
 * write time.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using NLog;
using NLog.Targets;

namespace AutoCAD.Extensions.NLog
{
    [Target("AutoCADConsole")]
    public class AutoCADConsoleTarget : TargetWithLayout
    {
        private static Editor CurrentEditor => Application.DocumentManager.CurrentDocument.Editor;

        protected override void Write(LogEventInfo logEvent)
        {
            // The leading newline starts each message on a fresh command-line row.
            CurrentEditor.WriteMessage("\n" + Layout.Render(logEvent));
        }
    }
}
