/*
 * Lets callers be told when a license has been activated or deactivated.
 */
namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    public interface ILicenseChanged
    {
        void LicenseWasActivated();

        void LicenseWasDeactivated();
    }
}
