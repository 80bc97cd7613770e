/*
 * Runs the given action only when the add-in's license check passes; otherwise it shows the
 * add-in's license information and skips the action.
 */
using System;
using PelsaVel.AutoCAD.UI.Runtime;

namespace PelsaVel.AutoCAD.UI.Runtime
{
    public static class LicensingExtensions
    {
        public static void Licensed(this PelsaVelAutoCADAddin pelsavelAddin, Action action)
        {
            if (pelsavelAddin.CheckLicense())
            {
                action();
            }
            else
            {
                pelsavelAddin.ShowLicenseInformation();
            }
        }
    }
}
