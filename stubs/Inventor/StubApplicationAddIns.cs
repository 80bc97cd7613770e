// Stands in for Inventor.ApplicationAddIns: the add-ins loaded in Inventor, looked up by position
// or class id string; Inventor's STL translator is there from the start.
namespace Inventor.Stub
{
    public class StubApplicationAddIns : StubCollection<StubStlTranslatorAddIn>, ApplicationAddIns
    {
        public StubApplicationAddIns() : base(a => a.ClassIdString)
        {
            Items.Add(new StubStlTranslatorAddIn());
        }

        public ApplicationAddIn this[object Index] => Get(Index);
    }
}
