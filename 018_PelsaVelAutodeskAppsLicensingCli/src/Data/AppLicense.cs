/*
 * Holds one license record for an app on one machine. Server license data is merged with either
 * trial request data or an activation view model, the license type is mapped, and the first check
 * is stamped. The record is stored by data contract serialization, and equality decides which
 * records a license set keeps apart. IsValid then checks a stored record against the app id,
 * Autodesk version and machine lock code a caller asks about.
 */
using System;
using System.Runtime.Serialization;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Data
{
    /// <summary>
    /// All twelve properties are data members, so every one of them is written and read back when
    /// the record is serialized.
    /// </summary>
    [DataContract]
    public sealed class AppLicense : IEquatable<AppLicense>, IAppLicense
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor starts with AutodeskVersion at Int32.MaxValue; every other
        /// property keeps its default until it is assigned.
        /// </summary>
        public AppLicense()
        {
            AutodeskVersion = Int32.MaxValue;
        }

        /// <summary>
        /// Trial path: the shared constructor copies the server data first, then the trial request
        /// fills the app id and machine lock code. A null trialLicenseData throws only after
        /// licenseData has been checked and copied.
        /// </summary>
        internal AppLicense(LicenseService.LicenseData licenseData, LicenseService.TrialLicenseData trialLicenseData)
            : this(licenseData)
        {
            if (trialLicenseData == null)
            {
                throw new ArgumentNullException(nameof(trialLicenseData));
            }

            // Replaces the EvaluationDays the shared constructor copied from the server with the
            // value from the trial request.
            EvaluationDays = trialLicenseData.EvaluationDays;
            InternalAppId = trialLicenseData.InternalAppId;
            MachineLockCode = trialLicenseData.MachineLockCode;
            AutodeskVersion = 0; // = no Autodesk version
        }

        /// <summary>
        /// Activation path: the activation id, app id and lock code come from the view model, and a
        /// null view model throws ArgumentNullException.
        /// </summary>
        internal AppLicense(LicenseService.LicenseData licenseData, ViewModels.ActivationViewModel activationVm)
            : this(licenseData)
        {
            if (activationVm == null)
            {
                throw new ArgumentNullException(nameof(activationVm));
            }
            ActivationId = activationVm.ActivationId;
            // Replaces the server's AutodeskVersion with the version held by the view model.
            AutodeskVersion = activationVm.AutodeskVersion;
            InternalAppId = activationVm.InternalAppId;
            MachineLockCode = activationVm.MachineLockCode;
        }

        /// <summary>
        /// Shared first step for both internal constructors; it throws ArgumentNullException on
        /// null server data.
        /// </summary>
        private AppLicense(LicenseService.LicenseData licenseData)
        {
            if (licenseData == null)
            {
                throw new ArgumentNullException(nameof(licenseData));
            }

            AutodeskAppId = licenseData.AutodeskAppId;
            DateCreated = licenseData.DateCreated;
            EvaluationDays = licenseData.EvaluationDays;
            AutodeskVersion = licenseData.AutodeskVersion;

            // Maps the service enum onto the local LicenseType, and any value that is not listed
            // becomes Undefined.
            switch (licenseData.LicenseType)
            {
                case LicenseService.LicenseType.Subscription:
                    LicenseType = LicenseType.Subscription;
                    // SubscriptionEnd is copied only here, so the other license types keep it
                    // null.
                    SubscriptionEnd = licenseData.SubscriptionEnd;
                    break;

                case LicenseService.LicenseType.Perpetual:
                    LicenseType = LicenseType.Perpetual;
                    break;

                case LicenseService.LicenseType.Trial:
                    LicenseType = LicenseType.Trial;
                    break;

                case LicenseService.LicenseType.Undefined:
                    LicenseType = LicenseType.Undefined;
                    break;

                default:
                    LicenseType = LicenseType.Undefined;
                    break;
            }

            // FirstCheck uses local time, and the last check starts out counted as successful.
            FirstCheck = DateTime.Now;
            WasLastCheckSuccessfull = true;
        }

        #endregion Constructors

        #region Properties

        [DataMember]
        public string InternalAppId { get; internal set; }

        /// <summary>
        /// 0 = Trial License, Int32.MaxValue = Subscription License
        /// All other values should be specific AutoCAD versions
        /// </summary>
        [DataMember]
        public int AutodeskVersion { get; internal set; }

        [DataMember]
        public string AutodeskAppId { get; internal set; }

        [DataMember]
        public Guid ActivationId { get; internal set; }

        [DataMember]
        public string MachineLockCode { get; internal set; }

        [DataMember]
        public int EvaluationDays { get; internal set; }

        [DataMember]
        public DateTime? DateCreated { get; internal set; }

        [DataMember]
        public DateTime? SubscriptionEnd { get; internal set; }

        [DataMember]
        public DateTime LastCheck { get; internal set; }

        [DataMember]
        public DateTime FirstCheck { get; internal set; }

        [DataMember]
        public LicenseType LicenseType { get; internal set; }

        [DataMember]
        public bool WasLastCheckSuccessfull { get; internal set; }

        #endregion Properties
        #region Overrides

        /// <summary>
        /// Combines the type name, InternalAppId (skipped when null) and LicenseType.
        /// AutodeskVersion is left out, so perpetual licenses that differ only in version share a
        /// hash but are told apart by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            hash = hash * 23 + GetType().Name.GetHashCode();
            if (InternalAppId != null)
            {
                hash = hash * 23 + InternalAppId.GetHashCode();
            }
            hash = hash * 23 + LicenseType.GetHashCode();

            return hash;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as AppLicense);
        }
        /// <summary>
        /// Two records are equal when they have the same InternalAppId and LicenseType. Perpetual
        /// records must also have the same AutodeskVersion, so a set keeps one perpetual record per
        /// version but only one subscription or trial record per app id.
        /// </summary>
        public bool Equals(AppLicense other)
        {
            // AppLicense does not overload ==, so this is a reference check.
            if (this == other)
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            else if (other.InternalAppId == this.InternalAppId
                        && other.LicenseType == LicenseType
                        && (LicenseType == LicenseType.Perpetual ? other.AutodeskVersion == this.AutodeskVersion : true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: app id MyApp, version 2021, Perpetual, lock code ABC gives "MyApp(2021)
        /// [Perpetual - ABC]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}({1}) [{2} - {3}]", InternalAppId, AutodeskVersion, LicenseType, MachineLockCode);
        }

        #endregion Overrides

        #region Methods

        /// <summary>
        /// Returns true only when all of these hold: the app id, lock code and Autodesk app id are
        /// present; the record is a trial or has a non-empty ActivationId; a perpetual record
        /// matches the requested version; a subscription has not passed its end date; and the app
        /// id matches exactly.
        /// </summary>
        public bool IsValid(string internalAppId, int autodeskVersion, string machineLockCode)
        {
            if (!String.IsNullOrWhiteSpace(InternalAppId)
                && !String.IsNullOrWhiteSpace(MachineLockCode)
                && !String.IsNullOrWhiteSpace(AutodeskAppId)
                && (LicenseType == LicenseType.Trial || ActivationId != Guid.Empty)
                && (LicenseType == LicenseType.Perpetual ? this.AutodeskVersion == autodeskVersion : true)
                && (LicenseType != LicenseType.Subscription || (DateTime.Today <= SubscriptionEnd))
                && InternalAppId == internalAppId)

            {
                // The lock code is compared case-insensitively, so "abc" matches "ABC".
                return MachineLockCode.Equals(machineLockCode, StringComparison.InvariantCultureIgnoreCase);
            }
            else
            {
                return false;
            }
        }

        #endregion Methods
        
        #region EventHandlers

        /// <summary>
        /// After deserialization, a version of 0 or less is set to Int32.MaxValue. A trial saved
        /// with version 0 therefore comes back with Int32.MaxValue.
        /// </summary>
        [OnDeserialized()]
        private void SetValuesOnDeserialized(StreamingContext context)
        {
            if (AutodeskVersion <= 0)
            {
                AutodeskVersion = Int32.MaxValue;
            }
        }

        #endregion EventHandlers
    }
}
