/*
 * Narrows a set of all app licenses to the licenses of one app id, and exposes the activation
 * licenses and the single trial license within it.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Data
{
    public class AppLicenseCollection : HashSet<AppLicense>
    {
        public AppLicenseCollection(string internalAppId, AppsLicenseCollection appsLicenses)
            : base(appsLicenses.Where(l => l.InternalAppId == internalAppId))
        {
            InternalAppId = internalAppId;
        }

        public IEnumerable<AppLicense> HasActivationLicense
        {
            get
            {
                // LicenseType values at or below Perpetual are Subscription (0) and Perpetual (1).
                return this.Where(l => l.LicenseType <= LicenseType.Perpetual);
            }
        }

        public AppLicense HasTrialLicense
        {
            get
            {
                // SingleOrDefault would throw on two trials, but equality merges trials that share
                // an app id, so at most one trial can be present.
                return this.SingleOrDefault(l => l.LicenseType == LicenseType.Trial);
            }
        }

        public string InternalAppId { get; }
    }
}
