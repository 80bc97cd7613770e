// Stands in for Inventor.DrawingViews: the views of a sheet, in the order they were placed.
namespace Inventor.Stub
{
    public class StubDrawingViews : StubCollection<StubDrawingView>, DrawingViews
    {
        private readonly StubDrawingDocument _drawing;

        public StubDrawingViews(StubDrawingDocument drawing) : base(v => v.Name)
        {
            _drawing = drawing;
        }

        /// <summary>
        /// Places the view; the drawing then refers to its model.
        /// </summary>
        public StubDrawingView Add(StubDrawingView view)
        {
            CheckNewName(view.Name);
            Items.Add(view);
            var model = (Document)view.ReferencedDocumentDescriptor.ReferencedDocument;
            if (model != null && !_drawing.ReferencedDocumentList.Contains(model))
            {
                _drawing.ReferencedDocumentList.Add(model);
            }
            return view;
        }
    }
}
