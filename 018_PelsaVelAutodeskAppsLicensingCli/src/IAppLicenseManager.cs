/*
 * A license manager that adds one-call license checks, sync and async, to the shared display
 * operations.
 */
using System;
using System.Threading.Tasks;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    public interface IAppLicenseManager : IBaseAppLicenseManager, IDisposable
    {
        /// <summary>
        /// Default parameter values are compiled into the caller, so changing this 30 affects only
        /// callers that are rebuilt.
        /// </summary>
        ILicenseInfo CheckLicense(string internalAppId, int autodeskVersion, string appDisplayName, int evaluationDays = 30);

        Task<ILicenseInfo> CheckLicenseAsync(string internalAppId, int autodeskVersion, string appDisplayName, int evaluationDays = 30);
    }
}
