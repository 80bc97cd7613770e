/*
 * A read-only view of a license record that callers reach through ILicenseInfo.AppLicense.
 * AppLicense implements it and keeps its setters internal.
 */
using System;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    public interface IAppLicense
    {
        Guid ActivationId { get; }

        string AutodeskAppId { get; }

        DateTime? DateCreated { get; }

        int EvaluationDays { get; }

        DateTime FirstCheck { get; }

        string InternalAppId { get; }

        DateTime LastCheck { get; }

        Data.LicenseType LicenseType { get; }

        string MachineLockCode { get; }

        int AutodeskVersion { get; }

        bool WasLastCheckSuccessfull { get; }

        DateTime? SubscriptionEnd { get; }
    }
}
