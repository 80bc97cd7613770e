/*
 * Keeps the licences of all apps as one serialized XML value in the current user's registry and
 * checks them against a licence service. GetLicense looks for a stored activation licence that
 * matches the app, version and machine code and confirms it through CheckWithService. Without one,
 * it falls back to GetTrialLicense, which confirms a stored trial or fetches the trial the service
 * knows. Each licence the service hands out passes through StoreLicense, which reloads the whole
 * collection, replaces the entry and writes it back, so the registry value is the only state
 * shared between calls. The service client is built on first use and released by Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.Win32;
using NLog;
using PelsaVel.Autodesk.Apps.Licensing.Client.Data;
using PelsaVel.Autodesk.Apps.Licensing.Client.Properties;
using PelsaVel.Autodesk.Apps.Licensing.Client.ViewModels;
using PelsaVel.Autodesk.Apps.Licensing.Client.Views;

namespace PelsaVel.Autodesk.Apps.Licensing.Client
{
    /// <summary>
    /// Keeps the licences of all apps in the licence registry (HKCU, one value holding the
    /// serialized AppsLicenseCollection) and checks them with the licence service whose address is
    /// the LicenseServiceUri setting. Service errors are logged and end in an invalid LicenseInfo.
    /// </summary>
    public class ExtendedAppLicenseManager : IExtendedAppLicenseManager
    {
        #region Fields

        /// <summary>
        /// Days a non-trial licence stays valid after its last successful check with the service.
        /// </summary>
        internal const int LicenseValidityDays = 7;

        /// <summary>
        /// The only registry value LoadLicenses and SaveLicenses use; if it changes, stored
        /// licences are no longer found and LoadLicenses returns an empty collection.
        /// </summary>
        private const string LicensesValueName = "Licenses";

        /// <summary>
        /// The service's API key is not part of this code; none is made up here.
        /// </summary>
        private static readonly Guid ApiKey = Guid.Empty;

        /// <summary>
        /// One serializer for the whole collection, shared by LoadLicenses and SaveLicenses, so the
        /// registry always holds a complete AppsLicenseCollection, never single licences.
        /// </summary>
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(AppsLicenseCollection));

        /// <summary>
        /// Created on the first access to Service and set back to null by Dispose, so a call after
        /// Dispose builds a fresh client.
        /// </summary>
        private LicenseService.AppLicenseServiceClient _client;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Optional: every log call goes through ?., so a null logger only silences logging.
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// The licence registry key under HKEY_CURRENT_USER.
        /// </summary>
        internal string LicenseRegistryKey { get; set; } = @"Software\PelsaVel\Licensing";

        /// <summary>
        /// Identifies this machine: the first 8 bytes of the SHA-256 of the machine name, as hex.
        /// </summary>
        internal static string MachineLockCode { get; } = CreateMachineLockCode();

        /// <summary>
        /// The first access builds the client with CreateClient; later accesses reuse it until
        /// Dispose clears the field.
        /// </summary>
        private LicenseService.IAppLicenseService Service => _client ?? (_client = CreateClient());

        #endregion Properties

        #region IExtendedAppLicenseManager

        /// <summary>
        /// The stored activation licence valid for this app, version and machine, checked again with
        /// the service; else the trial (GetTrialLicense); else LicenseInfo.Empty.
        /// </summary>
        public ILicenseInfo GetLicense(string internalAppId, int autodeskVersion, int evaluationDays)
        {
            // Failures in reading or parsing the registry value, and service errors
            // CheckWithService does not handle, land in the catch below.
            try
            {
                var licenses = LoadLicenses();
                // Only activation licences valid for this app id, Autodesk version and this
                // machine's lock code count; the first of them is checked.
                var activationLicense = new AppLicenseCollection(internalAppId, licenses).HasActivationLicense
                    .FirstOrDefault(l => l.IsValid(internalAppId, autodeskVersion, MachineLockCode));
                if (activationLicense != null)
                {
                    // The service's answer decides the result; when the service is unreachable,
                    // the stored check result stands.
                    return CheckWithService(activationLicense, licenses);
                }
                // GetTrialLicense gives null both when there is no trial and when its own call
                // fails; ?? turns that into LicenseInfo.Empty, which CheckLicense reads as "no
                // licence and no exception" and answers by creating a trial.
                return GetTrialLicense(internalAppId, evaluationDays) ?? LicenseInfo.Empty;
            }
            catch (Exception exception)
            {
                Logger?.Error(exception, "Reading the license of {0} failed", internalAppId);
                // The exception travels inside the LicenseInfo, so callers see it through
                // HasException instead of a throw.
                return new LicenseInfo(exception);
            }
        }

        public Task<ILicenseInfo> GetLicenseAsync(string internalAppId, int autodeskVersion, int evaluationDays)
        {
            // The whole synchronous call runs on the thread pool, registry and service calls
            // included.
            return Task.Run(() => GetLicense(internalAppId, autodeskVersion, evaluationDays));
        }

        /// <summary>
        /// The stored trial of this machine checked again with the service, else the trial the
        /// service knows for this machine, else null.
        /// </summary>
        public ILicenseInfo GetTrialLicense(string internalAppId, int evaluationDays)
        {
            try
            {
                var licenses = LoadLicenses();
                var trialLicense = new AppLicenseCollection(internalAppId, licenses).HasTrialLicense;
                // A stored trial counts only if it is valid for this app and this machine's lock
                // code; 0 is passed for the version.
                if (trialLicense != null && trialLicense.IsValid(internalAppId, 0, MachineLockCode))
                {
                    return CheckWithService(trialLicense, licenses);
                }
                // createLicense false only fetches a trial the service already has for this
                // machine; it registers no new one and returns null when there is none.
                return RequestTrialLicense(internalAppId, evaluationDays, false);
            }
            catch (Exception exception)
            {
                LogServiceError(exception, "GetTrialLicense", internalAppId);
                // Null instead of an exception LicenseInfo, so in GetLicense a failed trial lookup
                // looks like no licence at all.
                return null;
            }
        }

        public ILicenseInfo CreateTrialLicense(string internalAppId, int evaluationDays)
        {
            try
            {
                // createLicense true makes the service register a trial for this machine when it
                // has none yet.
                return RequestTrialLicense(internalAppId, evaluationDays, true);
            }
            catch (Exception exception)
            {
                LogServiceError(exception, "CreateTrialLicense", internalAppId);
                // Unlike GetTrialLicense, a failure here is returned as a LicenseInfo holding the
                // exception.
                return new LicenseInfo(exception);
            }
        }

        public Task<ILicenseInfo> CreateTrialLicenseAsync(string internalAppId, int evaluationDays)
        {
            return Task.Run(() => CreateTrialLicense(internalAppId, evaluationDays));
        }

        /// <summary>
        /// Opens the activation view; LicenseInfo.Empty when the user cancels.
        /// </summary>
        public ILicenseInfo ActivateApp(string internalAppId, int autodeskVersion, string appDisplayName)
        {
            var activationVm = new ActivationViewModel
            {
                AppDisplayName = appDisplayName,
                InternalAppId = internalAppId,
                AutodeskVersion = autodeskVersion,
                MachineLockCode = MachineLockCode,
            };
            // ShowDialog returns bool?, so both false and null count as a cancel.
            if (new ActivationView(activationVm).ShowDialog() != true)
            {
                return LicenseInfo.Empty;
            }
            // The overload below sends the data entered in the view to the service and stores the
            // granted licence.
            return ActivateApp(activationVm);
        }

        #endregion IExtendedAppLicenseManager

        #region IBaseAppLicenseManager

        public void ShowLicenseInformation(string internalAppId, int autodeskVersion, string appDisplayName, ILicenseChanged licenseChanged, int evaluationDays = 30)
        {
            var licenseInfo = GetLicense(internalAppId, autodeskVersion, evaluationDays);
            // Only a non-trial licence can be deactivated; the as cast gives null when AppLicense
            // is not an AppLicense.
            var activationLicense = licenseInfo.IsTrialLicense ? null : licenseInfo.AppLicense as AppLicense;
            // Each callback informs the listener only when its action succeeded, so a cancelled or
            // failed activation changes nothing.
            Action activate = () =>
            {
                if (ActivateApp(internalAppId, autodeskVersion, appDisplayName).IsValid)
                {
                    licenseChanged.LicenseWasActivated();
                }
            };
            Action deactivate = () =>
            {
                if (DeactivateApp(activationLicense))
                {
                    licenseChanged.LicenseWasDeactivated();
                }
            };
            // Passing null for the deactivate action when there is no activation licence, so the
            // view gets nothing to deactivate.
            new LicenseInformationView(appDisplayName, DescribeLicense(licenseInfo), activate, activationLicense == null ? null : deactivate).ShowDialog();
        }

        /// <summary>
        /// Shows the remaining evaluation days and offers the activation.
        /// </summary>
        public void ShowTrialInfo(ILicenseInfo licenseInfo, string appDisplayName, ILicenseChanged licenseChanged, int autodeskVersion)
        {
            // && short-circuits, so activation starts only when the trial view returned true.
            if (new TrialInfoView(appDisplayName, licenseInfo.RemainingEvaluationDays).ShowDialog() == true
                && ActivateApp(licenseInfo.AppLicense.InternalAppId, autodeskVersion, appDisplayName).IsValid)
            {
                licenseChanged.LicenseWasActivated();
            }
        }

        public void Dispose()
        {
            if (_client != null)
            {
                // A faulted WCF channel throws on Close, so it is aborted instead.
                if (_client.State == CommunicationState.Faulted)
                {
                    _client.Abort();
                }
                else
                {
                    _client.Close();
                }
                // Cleared so the Service property builds a new client on the next call.
                _client = null;
            }
        }

        #endregion IBaseAppLicenseManager

        #region Methods

        /// <summary>
        /// Sends the activation view's data to the service and stores the licence it grants.
        /// </summary>
        internal ILicenseInfo ActivateApp(ActivationViewModel activationVm)
        {
            try
            {
                var activationData = new LicenseService.ActivationData
                {
                    ActivationId = activationVm.ActivationId,
                    AutodeskVersion = activationVm.AutodeskVersion,
                    InternalAppId = activationVm.InternalAppId,
                    MachineLockCode = activationVm.MachineLockCode,
                };
                var customerData = new LicenseService.CustomerData
                {
                    Company = activationVm.Company,
                    Contact = activationVm.Contact,
                    Address = activationVm.Address,
                    Phone = activationVm.Phone,
                };
                // LastCheck is set to now, so the validity days count from the activation.
                var appLicense = new AppLicense(Service.ActivateApp(ApiKey, activationData, customerData), activationVm) { LastCheck = DateTime.Now };
                StoreLicense(appLicense);
                return new LicenseInfo(appLicense, LicenseValidityDays);
            }
            catch (Exception exception)
            {
                LogServiceError(exception, "ActivateApp", activationVm.InternalAppId);
                return new LicenseInfo(exception);
            }
        }

        /// <summary>
        /// Releases the activation at the service and removes the licence from the registry.
        /// </summary>
        internal bool DeactivateApp(AppLicense appLicense)
        {
            try
            {
                // The service is called first; if it throws, the registry entry stays and false is
                // returned.
                Service.DeactivateApp(ApiKey, CreateActivationData(appLicense));
                var licenses = LoadLicenses();
                licenses.Remove(appLicense);
                SaveLicenses(licenses);
                return true;
            }
            catch (Exception exception)
            {
                LogServiceError(exception, "DeactivateApp", appLicense.InternalAppId);
                return false;
            }
        }

        internal AppsLicenseCollection LoadLicenses()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(LicenseRegistryKey))
            {
                // A missing key, a missing value or a non-string value all give null and so an
                // empty collection.
                var xml = key?.GetValue(LicensesValueName) as string;
                if (String.IsNullOrEmpty(xml))
                {
                    return new AppsLicenseCollection();
                }
                using (var reader = XmlReader.Create(new StringReader(xml)))
                {
                    // Malformed XML throws here; the callers' catch blocks handle it.
                    return (AppsLicenseCollection)Serializer.ReadObject(reader);
                }
            }
        }

        internal void SaveLicenses(AppsLicenseCollection licenses)
        {
            var xml = new StringBuilder();
            // The writer must be disposed before ToString is read, so that all XML is flushed into
            // the StringBuilder.
            using (var writer = XmlWriter.Create(xml))
            {
                Serializer.WriteObject(writer, licenses);
            }
            // CreateSubKey opens the key or creates it on first save.
            using (var key = Registry.CurrentUser.CreateSubKey(LicenseRegistryKey))
            {
                // Overwrites the whole value: every save writes the full collection.
                key.SetValue(LicensesValueName, xml.ToString());
            }
        }

        /// <summary>
        /// Asks the service for the trial of this machine (createLicense: register it on first
        /// use) and stores what it returns; null when the service has none.
        /// </summary>
        private ILicenseInfo RequestTrialLicense(string internalAppId, int evaluationDays, bool createLicense)
        {
            var trialLicenseData = new LicenseService.TrialLicenseData
            {
                InternalAppId = internalAppId,
                MachineLockCode = MachineLockCode,
                EvaluationDays = evaluationDays,
                CreateLicense = createLicense,
            };
            // Any service exception goes up to the caller: GetTrialLicense logs it and returns
            // null, CreateTrialLicense returns it inside a LicenseInfo.
            var licenseData = Service.GetTrialLicense(ApiKey, trialLicenseData);
            if (licenseData == null)
            {
                return null;
            }
            // The new licence keeps the request data alongside what the service returned, with
            // LastCheck at now.
            var appLicense = new AppLicense(licenseData, trialLicenseData) { LastCheck = DateTime.Now };
            StoreLicense(appLicense);
            return new LicenseInfo(appLicense, LicenseValidityDays);
        }

        /// <summary>
        /// Asks the service whether a stored licence still holds. A refusal marks it as failed; when
        /// the service cannot be reached, the stored result stands for the validity days.
        /// </summary>
        private LicenseInfo CheckWithService(AppLicense appLicense, AppsLicenseCollection licenses)
        {
            try
            {
                // Trial licences are checked by app id and machine code only; activation licences
                // send the full activation data.
                appLicense.WasLastCheckSuccessfull = appLicense.LicenseType == LicenseType.Trial
                    ? Service.IsValidTrialLicense(ApiKey, new LicenseService.BaseLicenseDataContract { InternalAppId = appLicense.InternalAppId, MachineLockCode = appLicense.MachineLockCode })
                    : Service.IsValidActivationLicense(ApiKey, CreateActivationData(appLicense));
                if (appLicense.WasLastCheckSuccessfull)
                {
                    // LastCheck moves only on success, so a refused licence keeps its old date.
                    appLicense.LastCheck = DateTime.Now;
                }
                // The collection is written back so the new check result survives the session.
                SaveLicenses(licenses);
            }
            catch (FaultException<LicenseService.LicenseFault> fault)
            {
                LogServiceError(fault, "check", appLicense.InternalAppId);
                // A fault is an explicit answer from the service, so the licence is marked as
                // failed and that is saved.
                appLicense.WasLastCheckSuccessfull = false;
                SaveLicenses(licenses);
            }
            catch (Exception exception) when (exception is CommunicationException || exception is TimeoutException)
            {
                // Unreachable or slow service: nothing is changed or saved, and the result rests
                // on the previous LastCheck plus LicenseValidityDays; other exceptions go up to
                // the caller.
                LogServiceError(exception, "check", appLicense.InternalAppId);
            }
            return new LicenseInfo(appLicense, LicenseValidityDays);
        }

        private void StoreLicense(AppLicense appLicense)
        {
            var licenses = LoadLicenses();
            // Removing before adding keeps one entry when the collection counts the new licence as
            // equal to a stored one.
            licenses.Remove(appLicense);
            licenses.Add(appLicense);
            SaveLicenses(licenses);
        }

        private void LogServiceError(Exception exception, string call, string internalAppId)
        {
            if (exception is FaultException<LicenseService.LicenseFault> fault)
            {
                // Refusals are warnings with the fault's issue and details, which may be null;
                // other failures are errors.
                Logger?.Warn(exception, "License service refused {0} of {1}: {2} {3}", call, internalAppId, fault.Detail?.Issue, fault.Detail?.Details);
            }
            else
            {
                Logger?.Error(exception, "License service call {0} of {1} failed", call, internalAppId);
            }
        }

        private static LicenseService.ActivationData CreateActivationData(AppLicense appLicense)
        {
            return new LicenseService.ActivationData
            {
                ActivationId = appLicense.ActivationId,
                AutodeskVersion = appLicense.AutodeskVersion,
                InternalAppId = appLicense.InternalAppId,
                MachineLockCode = appLicense.MachineLockCode,
            };
        }

        /// <summary>
        /// Plain HTTP for an http address (TestLicenseServiceUri), transport security otherwise; the
        /// proxy from the user settings when UseProxy is set.
        /// </summary>
        private static LicenseService.AppLicenseServiceClient CreateClient()
        {
            var settings = Settings.Default;
            var address = new Uri(settings.LicenseServiceUri);
            // An https address gets transport security, any other scheme none.
            var binding = new BasicHttpBinding(address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                AllowCookies = true,
            };
            if (settings.UseProxy)
            {
                binding.UseDefaultWebProxy = false;
                binding.ProxyAddress = new Uri(settings.ProxyAddressAndPort.Contains("://") ? settings.ProxyAddressAndPort : "http://" + settings.ProxyAddressAndPort);
                if (!String.IsNullOrEmpty(settings.ProxyUsername))
                {
                    // Basic proxy credentials are asked for only when a user name is set.
                    binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Basic;
                }
            }
            var client = new LicenseService.AppLicenseServiceClient(binding, new EndpointAddress(address));
            if (settings.UseProxy && !String.IsNullOrEmpty(settings.ProxyUsername))
            {
                // The credentials go on the client, which exists only after the binding is built.
                client.ClientCredentials.UserName.UserName = settings.ProxyUsername;
                client.ClientCredentials.UserName.Password = settings.ProxyPassword;
            }
            return client;
        }

        private static string CreateMachineLockCode()
        {
            using (var sha = SHA256.Create())
            {
                // Upper-casing first makes the code independent of the machine name's casing.
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
                // BitConverter writes the 8 bytes as pairs joined by dashes, such as "0A-1B-…";
                // removing the dashes leaves 16 upper-case hex characters.
                return BitConverter.ToString(hash, 0, 8).Replace("-", String.Empty);
            }
        }

        private static string DescribeLicense(ILicenseInfo licenseInfo)
        {
            var text = new StringBuilder();
            if (licenseInfo.AppLicense == null)
            {
                text.AppendLine("No license.");
            }
            else
            {
                // LicenseType prints as its enum name, followed by the validity.
                text.AppendLine($"{licenseInfo.AppLicense.LicenseType} license, {(licenseInfo.IsValid ? "valid" : "not valid")}.");
                if (licenseInfo.IsTrialLicense)
                {
                    text.AppendLine($"Remaining evaluation days: {licenseInfo.RemainingEvaluationDays}");
                }
                if (licenseInfo.AppLicense.SubscriptionEnd != null)
                {
                    // The d format gives the short date of the current culture.
                    text.AppendLine($"Subscription end: {licenseInfo.AppLicense.SubscriptionEnd:d}");
                }
            }
            if (licenseInfo.HasException)
            {
                text.AppendLine(licenseInfo.Exception.Message);
            }
            // The machine code is always added last, without a trailing line break, so the user
            // can quote it at activation.
            text.Append($"Machine code: {MachineLockCode}");
            return text.ToString();
        }

        #endregion Methods
    }
}
