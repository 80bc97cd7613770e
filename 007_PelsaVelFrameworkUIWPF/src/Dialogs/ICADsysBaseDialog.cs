using System;
using System.ComponentModel;

namespace PelsaVel.Framework.UI.WPF.Dialogs
{
    /// <summary>
    /// Category and Description group and explain these flags in the designer's property grid.
    /// </summary>
    public interface ICADsysBaseDialog {
        [Category("PelsaVel GmbH")]
        [Description("If true, a copyright label is displayed at the lower left side of the dialog.")]
        Boolean ShowCopyright { get; set; }

        [Category("PelsaVel GmbH")]
        [Description("If true, an about link is displayed at the lower left side of the dialog.")]
        Boolean ShowAbout { get; set; }
    }
    public interface ILicenseInformationHandler {
        void ShowLicenseInformation();
    }
}
