/*
 * Applies automated center-line settings to the views of a drawing, on the active sheet only or on
 * all sheets, as the add-in settings choose. Create picks the settings source and which sheets to
 * process. CreateforSheet activates each sheet and calls SetAutomatedCenterlineSettings on every
 * view, reporting a failing view and moving on.
 */
using System;

using Drawing.CenterLines.Inv.Properties;

namespace Drawing.CenterLines.Inv
{
    partial class CreateAction
    {
        private readonly StandardAddInServer _addIn;

        public const String _T_Table_Ident = "created by App: PelsaVelDrawingCenterLinesInventor";

        public CreateAction(Inv.StandardAddInServer addIn)
        {
            _addIn = addIn;
        }

        public void Create(Inventor.DrawingDocument document)
        {
            // exit immediately if no document active  
            // Check if document is closed.  
            if (document == null) return;
            if (document.Sheets == null) return;

            // When this stays null, each view gets the call with no argument; otherwise the
            // document's own settings object is passed to each view.
            Inventor.AutomatedCenterlineSettings documentsSettings = null;

            if (_addIn.ApplSettings.OverwriteExistingSettings)
                //Its not possible to overwrite the settings for all views globaly.
                documentsSettings = document.DrawingSettings.AutomatedCenterlineSettings;

            Inventor.Sheet activeSheet = document.ActiveSheet;

            if (_addIn.ApplSettings.CenterLinesInAllSheets == false)
                CreateforSheet(activeSheet, documentsSettings);
            else
            {
                foreach (Inventor.Sheet sheet in document.Sheets)
                {
                    CreateforSheet(sheet, documentsSettings);
                    // Restores the sheet that was active before the loop, because CreateforSheet
                    // leaves the sheet it processed active.
                    activeSheet.Activate();
                }
            }
        }

        public void CreateforSheet(Inventor.Sheet sheet, Inventor.AutomatedCenterlineSettings docSettings)
        {
            // non viable sheet
            if (sheet == null) return;

            // A view's sheet must be the active sheet before SetAutomatedCenterlineSettings is
            // called on that view.
            sheet.Activate();

            foreach (Inventor.DrawingView view in sheet.DrawingViews)
            {
                try
                {
                    // set center-line-settings for view --> required to set CenterMark
                    if (docSettings == null)
                        view.SetAutomatedCenterlineSettings();
                    else
                        view.SetAutomatedCenterlineSettings(docSettings);
                }
                catch (Exception ex)
                {
                    // A failing view is reported with its name and skipped, so the remaining views
                    // on the sheet are still processed.
                    StandardAddInServer.MsgBox(ex.Message + " view-Name: " + view.Name, false);
                    continue;
                }
            }
        }
    }
}
