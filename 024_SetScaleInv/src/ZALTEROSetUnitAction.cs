using System.Collections.Generic;
using Inventor;

namespace Set.Scale.Inv
{
    /// <summary>
    /// Writes the length units of the models the drawing views show into the unit iProperty; a view
    /// without a model (a draft view) has none.
    /// </summary>
    internal class ZALTEROSetUnitAction : ZALTEROSetPropertyAction
    {
        public ZALTEROSetUnitAction(Inventor.Application cInventorApplication) : base(cInventorApplication)
        {
        }

        public void SetValueOnPropertyAndWrite(DrawingDocument drawing)
        {
            var settings = Properties.Settings.Default;
            var units = new List<string>();
            foreach (Sheet sheet in drawing.Sheets)
            {
                foreach (DrawingView view in sheet.DrawingViews)
                {
                    if (view.ReferencedDocumentDescriptor?.ReferencedDocument is Document model)
                        units.Add(model.UnitsOfMeasure.GetStringFromType(model.UnitsOfMeasure.LengthUnits));
                }
            }

            Write(drawing, settings.PreDefinedPlaceholderIPropertyNameUnit, units, settings.DelimiterForAdditionalUnits,
                  settings.SpaceBevorDelimiterForUnit, settings.SpaceBehindDelimiterForUnit);
        }
    }
}
