using System.Threading.Tasks;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    /// <summary>
    /// The licence check the add-ins run at start and before their commands.
    /// </summary>
    public class AppLicenseManager : ExtendedAppLicenseManager, IAppLicenseManager
    {
        /// <summary>
        /// The stored licence (GetLicense); an app with none at all gets the trial the service
        /// issues. Never null: a failure gives an invalid LicenseInfo holding the exception.
        /// </summary>
        public ILicenseInfo CheckLicense(string internalAppId, int autodeskVersion, string appDisplayName, int evaluationDays = 30)
        {
            var licenseInfo = GetLicense(internalAppId, autodeskVersion, evaluationDays);
            if (licenseInfo.AppLicense == null && !licenseInfo.HasException)
            {
                licenseInfo = CreateTrialLicense(internalAppId, evaluationDays);
            }
            Logger?.Info("License of {0} ({1}, {2}): valid {3}, trial {4}", appDisplayName, internalAppId, autodeskVersion, licenseInfo.IsValid, licenseInfo.IsTrialLicense);
            return licenseInfo;
        }

        public Task<ILicenseInfo> CheckLicenseAsync(string internalAppId, int autodeskVersion, string appDisplayName, int evaluationDays = 30)
        {
            return Task.Run(() => CheckLicense(internalAppId, autodeskVersion, appDisplayName, evaluationDays));
        }
    }
}
