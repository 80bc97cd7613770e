/*
 * Event handlers for the form that hosts the references view: Cancel only hides the form, and
 * About shows the add-in's name, description, version and icon.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using System;

namespace Show.References.Inv
{
    public partial class ZALTEROContainerForWPF : Pelsavel.Framework.UI.WindowsForms.BaseDialog
    {
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
        private void OnAboutClicked(object sender, EventArgs e)
        {
            PelsaVel.Framework.UI.WPF.Dialogs.AboutDialog.ShowDialog(
                Properties.Resources.Name, Properties.Resources.Description,
                _addIn.Version, _addIn.AppIcon, _addIn);


        }
    }
}
