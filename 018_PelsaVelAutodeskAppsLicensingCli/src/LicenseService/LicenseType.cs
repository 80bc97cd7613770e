namespace PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService
{
    /// <summary>
    /// AppLicense maps these to Data.LicenseType by name, so the numeric values need not match.
    /// </summary>
    public enum LicenseType
    {
        Subscription,
        Perpetual,
        Trial,
        Undefined,
    }
}
