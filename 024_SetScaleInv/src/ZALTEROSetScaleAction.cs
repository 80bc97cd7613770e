using System.Collections.Generic;
using Inventor;

namespace Set.Scale.Inv
{
    /// <summary>
    /// Writes the scales of the drawing views, sheet by sheet, into the scale iProperty; with
    /// WriteOnlyMainScalePerSheet only the scale of each sheet's first view.
    /// </summary>
    internal class ZALTEROSetScaleAction : ZALTEROSetPropertyAction
    {
        public ZALTEROSetScaleAction(Inventor.Application cInventorApplication) : base(cInventorApplication)
        {
        }

        public void SetValueOnPropertyAndWrite(DrawingDocument drawing)
        {
            var settings = Properties.Settings.Default;
            var scales = new List<string>();
            foreach (Sheet sheet in drawing.Sheets)
            {
                foreach (DrawingView view in sheet.DrawingViews)
                {
                    scales.Add(view.ScaleString);
                    if (settings.WriteOnlyMainScalePerSheet)
                        break;
                }
            }

            Write(drawing, settings.PreDefinedPlaceholderIPropertyNameScale, scales, settings.DelimiterForAdditionalScales,
                  settings.SpaceBevorDelimiterForScale, settings.SpaceBehindDelimeterForScale);
        }
    }
}
