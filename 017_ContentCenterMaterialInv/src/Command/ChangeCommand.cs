using PelsaVel.Autodesk.Apps.Inventor;

namespace ContentCenter.Material.Inv.Command
{
    /// <summary>
    /// The ribbon button: shows the dialog, which changes the material on OK.
    /// </summary>
    public class ChangeCommand : PelsaVel.Autodesk.Apps.Inventor.Commands.Command
    {
        public ChangeCommand(InventorAddIn addIn) : base(addIn) { }

        public override void Start()
        {
            base.Start();
            using (ZALTERODlgChangeMaterial cDlg = new ZALTERODlgChangeMaterial(AddIn.InventorApplication))
            {
                cDlg.ShowDialog();
            }
            Stop();
        }
    }
}
