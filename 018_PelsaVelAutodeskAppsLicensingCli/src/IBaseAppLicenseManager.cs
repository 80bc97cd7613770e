/*
 * Shows license information and trial information, and reports changes back through an
 * ILicenseChanged callback.
 */
using System;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    public interface IBaseAppLicenseManager : IDisposable
    {
        void ShowLicenseInformation(string internalAppId, int autodeskVersion, string appDisplayName, ILicenseChanged licenseChanged, int evaluationDays = 30);

        void ShowTrialInfo(ILicenseInfo licenseInfo, string appDisplayName, ILicenseChanged licenseChanged, int autodeskVersion);
    }
}
