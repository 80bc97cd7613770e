/*
 * Reports the result of one license check: validity, trial state, days left, any exception and the
 * license record behind it.
 */
using System;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    public interface ILicenseInfo
    {
        bool IsValid { get; }

        bool IsTrialLicense { get; }

        int RemainingEvaluationDays { get; }

        bool HasException { get; }

        Exception Exception { get; }

        IAppLicense AppLicense { get; }
    }
}
