/*
 * Holds all stored app licenses in one set, where records that count as equal under AppLicense
 * equality collapse into one.
 */
using System.Collections.Generic;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Data
{
    public sealed class AppsLicenseCollection : HashSet<AppLicense>
    {
        public AppsLicenseCollection() { }

        /// <summary>
        /// When the input has duplicates, the set keeps the first equal record it adds.
        /// </summary>
        public AppsLicenseCollection(IEnumerable<AppLicense> licenses) : base(licenses) { }
    }
}
