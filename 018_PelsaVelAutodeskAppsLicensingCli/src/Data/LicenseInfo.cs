/*
 * Turns a stored AppLicense into a verdict: whether it is a trial, the evaluation days left, and
 * whether it is still valid. It can instead carry an exception from a failed check, and Empty
 * gives a result with every value at its default.
 */
using System;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Data
{
    public sealed class LicenseInfo : ILicenseInfo
    {
        public LicenseInfo()
        {
        }

        /// <summary>
        /// A trial is valid while its evaluation days have not run out. Any other license is valid
        /// while its last successful check lies within licenseValidityDays.
        /// </summary>
        internal LicenseInfo(AppLicense appLicense, int licenseValidityDays)
        {
            if(appLicense == null)
            {
                throw new ArgumentNullException(nameof(appLicense));
            }

            IsTrialLicense = appLicense.LicenseType == LicenseType.Trial;
            AppLicense = appLicense;

            if (IsTrialLicense)
            {
                // Whole days since DateCreated are truncated and then subtracted. For example, 30
                // evaluation days created 10 days ago leave 20 days. A null DateCreated throws
                // InvalidOperationException.
                RemainingEvaluationDays = appLicense.EvaluationDays - (int)(DateTime.Today - appLicense.DateCreated.Value).TotalDays;
                // A result of 0 remaining days still counts as valid; -1 does not.
                IsValid = appLicense.WasLastCheckSuccessfull && !(RemainingEvaluationDays < 0);
            }
            else
            {
                // Example: with licenseValidityDays of 7, a check 6.5 days ago is valid and one 7
                // days ago is not.
                IsValid = appLicense.WasLastCheckSuccessfull && ((DateTime.Now - appLicense.LastCheck).TotalDays < licenseValidityDays);
            }
        }

        /// <summary>
        /// An exception result leaves IsValid false and AppLicense null.
        /// </summary>
        internal LicenseInfo(Exception exception)
        {
            Exception = exception;
        }

        public bool IsTrialLicense { get; }

        public bool IsValid { get; }

        public int RemainingEvaluationDays { get; }

        public Exception Exception { get; }

        public bool HasException
        {
            get
            {
                return Exception != null;
            }
        }

        public IAppLicense AppLicense { get; }

        /// <summary>
        /// This shared default instance reports invalid, not a trial, and with no exception.
        /// </summary>
        internal static LicenseInfo Empty { get; } = new LicenseInfo();
    }
}
