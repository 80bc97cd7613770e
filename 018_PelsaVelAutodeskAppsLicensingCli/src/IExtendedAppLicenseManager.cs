/*
 * A license manager with separate steps for getting, activating and creating trial licenses, each
 * returning an ILicenseInfo.
 */
using System;
using System.Threading.Tasks;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    public interface IExtendedAppLicenseManager : IBaseAppLicenseManager, IDisposable
    {
        ILicenseInfo GetLicense(string internalAppId, int autodeskVersion, int evaluationDays);

        Task<ILicenseInfo> GetLicenseAsync(string internalAppId, int autodeskVersion, int evaluationDays);

        ILicenseInfo GetTrialLicense(string internalAppId, int evaluationDays);

        ILicenseInfo ActivateApp(string internalAppId, int autodeskVersion, string appDisplayName);

        ILicenseInfo CreateTrialLicense(string internalAppId, int evaluationDays);

        Task<ILicenseInfo> CreateTrialLicenseAsync(string internalAppId, int evaluationDays);
    }
}
