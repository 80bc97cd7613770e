// Stands in for Inventor.DrawingViews: the views of a sheet, in the order they were placed.
namespace Inventor.Stub
{
    public class StubDrawingViews : StubCollection<StubDrawingView>, DrawingViews
    {
        public StubDrawingViews() : base(v => v.Name)
        {
        }

        public StubDrawingView Add(StubDrawingView view)
        {
            CheckNewName(view.Name);
            Items.Add(view);
            return view;
        }
    }
}
