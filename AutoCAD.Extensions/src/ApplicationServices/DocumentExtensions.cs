using System;
using Autodesk.AutoCAD.ApplicationServices;

namespace AutoCAD.Extensions.ApplicationServices
{
    public static class DocumentExtensions
    {
        /// <summary>
        /// Runs the action; an exception it throws is written to the document's command line
        /// instead of reaching AutoCAD.
        /// </summary>
        public static void HandleException(this Document document, Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                document.Editor.WriteMessage("\n" + exception.Message + "\n");
            }
        }
    }
}
