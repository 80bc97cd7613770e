// Stands in for Inventor.DrawingView: a view of a model at a scale.
using System;
using System.Globalization;

namespace Inventor.Stub
{
    public class StubDrawingView : DrawingView
    {
        public StubDrawingView(string name, double scale, Document model)
        {
            Name = name;
            Scale = scale;
            ReferencedDocumentDescriptor = new StubDocumentDescriptor(model);
        }

        public string Name { get; set; }

        public double Scale { get; set; }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        /// <summary>
        /// "1:n" when the view is smaller than the model, "n:1" otherwise.
        /// </summary>
        public string ScaleString => Scale < 1 ? "1:" + Format(1 / Scale) : Format(Scale) + ":1";

        public DocumentDescriptor ReferencedDocumentDescriptor { get; }

        public ObjectsEnumerator SetAutomatedCenterlineSettings(object AutomatedCenterlineSettings) => throw new NotImplementedException();

        private static string Format(double value) => Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);
    }
}
