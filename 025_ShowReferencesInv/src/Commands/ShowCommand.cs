/*
 * Runs the references command: it starts the base command, logs, creates and shows the references
 * window for this add-in, logs again, then stops.
 */
namespace Show.References.Inv.Commands
{
    using PelsaVel.Autodesk.Apps.Inventor;
    using PelsaVel.Autodesk.Apps.Inventor.Commands;

    public class ShowCommand : Command
    {
        public ShowCommand(InventorAddIn addIn) : base(addIn) { }

        #region Functions

        public override void Start()
        {
            base.Start();

            StandardAddInServer._logger.Info("Creating dialog starts.");
            var window = new ZALTEROShowReferences(AddIn);
            window.ShowReferences();
            StandardAddInServer._logger.Info("Dialog closed.");

            // Stop runs only after ShowReferences returns, closing the command that base.Start
            // opened.
            Stop();
        }

        #endregion
    }
}
