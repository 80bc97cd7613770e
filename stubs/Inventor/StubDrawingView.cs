// Stands in for Inventor.DrawingView: a view on a sheet of a model at a scale; it keeps the
// automated centre-line settings last applied to it.
using System;
using System.Globalization;
using System.Reflection;

namespace Inventor.Stub
{
    public class StubDrawingView : DrawingView
    {
        private readonly StubSheet _sheet;

        public StubDrawingView(StubSheet sheet, string name, bool draft, Document model = null, double scale = 1)
        {
            _sheet = sheet;
            Name = name;
            Draft = draft;
            Scale = scale;
            if (model != null)
            {
                ReferencedDocumentDescriptor = new StubDocumentDescriptor(model);
            }
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public string Name { get; set; }

        /// <summary>
        /// A draft view shows no model, so it has no geometry for centre lines.
        /// </summary>
        public bool Draft { get; }

        public double Scale { get; set; }

        /// <summary>
        /// "1:n" when the view is smaller than the model, "n:1" otherwise.
        /// </summary>
        public string ScaleString => Scale < 1 ? "1:" + Format(1 / Scale) : Format(Scale) + ":1";

        /// <summary>
        /// Null when no model was given, as for a draft view.
        /// </summary>
        public DocumentDescriptor ReferencedDocumentDescriptor { get; }

        private static string Format(double value) => Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// The settings the view's centre lines follow; null until settings are applied.
        /// </summary>
        public AutomatedCenterlineSettings CenterlineSettings { get; private set; }

        /// <summary>
        /// Applies the given settings, or without them the drawing's own, to the view. As in
        /// Inventor, the view's sheet must be the active one. Returns the centre marks and lines
        /// made, which the stand-in does not draw.
        /// </summary>
        public ObjectsEnumerator SetAutomatedCenterlineSettings(object AutomatedCenterlineSettings)
        {
            if (_sheet.Drawing.ActiveSheet != _sheet)
            {
                throw new InvalidOperationException("The sheet of view " + Name + " is not active");
            }
            if (Draft)
            {
                throw new ArgumentException("The parameter is incorrect: a draft view has no model geometry");
            }
            CenterlineSettings = AutomatedCenterlineSettings == Missing.Value || AutomatedCenterlineSettings == null
                ? _sheet.Drawing.DrawingSettings.AutomatedCenterlineSettings
                : (AutomatedCenterlineSettings)AutomatedCenterlineSettings;
            return new StubObjectsEnumerator();
        }
    }
}
