// Stands in for Inventor.DrawingViews: the views placed on a sheet.
namespace Inventor.Stub
{
    public class StubDrawingViews : StubCollection<StubDrawingView>, DrawingViews
    {
        private readonly StubSheet _sheet;

        public StubDrawingViews(StubSheet sheet) : base(v => v.Name)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Places a view of a model, or a draft view, which shows no model.
        /// </summary>
        public StubDrawingView Add(string name, bool draft = false)
        {
            var view = new StubDrawingView(_sheet, name, draft);
            Items.Add(view);
            return view;
        }

        /// <summary>
        /// Places a view of the model at the scale; the drawing then refers to the model.
        /// </summary>
        public StubDrawingView Add(string name, Document model, double scale)
        {
            CheckNewName(name);
            var view = new StubDrawingView(_sheet, name, false, model, scale);
            Items.Add(view);
            if (!_sheet.Drawing.ReferencedDocumentList.Contains(model))
            {
                _sheet.Drawing.ReferencedDocumentList.Add(model);
            }
            return view;
        }
    }
}
