namespace Show.References.Inv
{
    public partial class ZALTEROShowReferences
    {
        // the add-in whose Inventor application is read
        private PelsaVel.Autodesk.Apps.Inventor.InventorAddIn _addIn;
    }
}
