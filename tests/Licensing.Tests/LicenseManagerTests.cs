/*
 * Runs the licensing client's AppLicenseManager against a local licence server on a free loopback
 * port, with a per-instance registry key under HKEY_CURRENT_USER and an in-memory NLog target.
 * xUnit builds a new instance for every test, so each test gets its own server, key and log, and
 * Dispose tears them down. Two tests go through the manager and the server. The other two build
 * LicenseInfo directly from hand-made licences to check its date-based validity rules.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Microsoft.Win32;
using NLog;
using NLog.Config;
using NLog.Targets;
using PelsaVel.Autodesk.Apps.Licensing.Client;
using PelsaVel.Autodesk.Apps.Licensing.Client.Data;
using LicenseFault = PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.LicenseFault;
using PelsaVel.Autodesk.Apps.Licensing.Client.Properties;
using PelsaVel.Stubs.LicenseServer;
using Xunit;

namespace Licensing.Tests
{
    /// <summary>
    /// Runs the licence manager against the licence-server stand-in (on a free loopback port, so that
    /// parallel test runs do not collide) and a registry key of its own, deleted afterwards.
    /// </summary>
    public class LicenseManagerTests : IDisposable
    {
        private const string AppId = "PelsaVel.Licensing.Tests";
        /// <summary>
        /// A fresh GUID per instance keeps one test's stored licences away from every other test.
        /// </summary>
        private readonly string _registryKey = @"Software\PelsaVel.Licensing.Tests." + Guid.NewGuid().ToString("N");
        private readonly LicenseServer _server;
        /// <summary>
        /// Captures each log line as level and message so tests can search the text.
        /// </summary>
        private readonly MemoryTarget _log = new MemoryTarget { Layout = "${level} ${message}" };
        private readonly AppLicenseManager _manager;

        public LicenseManagerTests()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped at once so the server
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _server = new LicenseServer($"http://127.0.0.1:{port}/");
            // Points the client at the same port before the manager is created.
            Settings.Default["LicenseServiceUri"] = $"http://127.0.0.1:{port}/AppLicenseService.svc";

            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(_log);
            _manager = new AppLicenseManager { Logger = new LogFactory(config).GetLogger("Licensing"), LicenseRegistryKey = _registryKey };
        }

        public void Dispose()
        {
            _manager.Dispose();
            _server.Dispose();
            // With false, no exception is thrown if the test never wrote the key.
            Registry.CurrentUser.DeleteSubKeyTree(_registryKey, false);
        }

        [Fact]
        public void CheckLicenseWithoutStoredLicenseIsInvalidWhenTheServiceRefuses()
        {
            // No licence is stored, so the manager asks the server for a trial, which it refuses.
            var licenseInfo = _manager.CheckLicense(AppId, 2017, "Licensing test", 30);

            Assert.False(licenseInfo.IsValid);
            Assert.False(licenseInfo.IsTrialLicense);
            Assert.Null(licenseInfo.AppLicense);
            Assert.IsType<FaultException<LicenseFault>>(licenseInfo.Exception);
            Assert.Contains(_log.Logs, l => l.Contains("refused CreateTrialLicense") && l.Contains("GetTrialLicense refused by the licence-server stand-in"));
            // A refused trial leaves nothing stored in the registry.
            Assert.Empty(_manager.LoadLicenses());
        }

        [Fact]
        public void StoredLicensesOfAnotherVersionOrMachineAreNotTaken()
        {
            _manager.SaveLicenses(new AppsLicenseCollection
            {
                Perpetual(2016, ExtendedAppLicenseManager.MachineLockCode),
                Perpetual(2017, "another machine"),
            });
            // Both were saved, so the null below comes from the version and machine match, not
            // from storage.
            Assert.Equal(2, _manager.LoadLicenses().Count);

            // The 2016 licence is for this machine but the wrong version, and the 2017 one is for
            // another machine, so neither fits.
            var licenseInfo = _manager.GetLicense(AppId, 2017, 30);

            Assert.Null(licenseInfo.AppLicense);
            Assert.False(licenseInfo.IsValid);
        }

        [Fact]
        public void TrialPastItsEvaluationDaysIsInvalid()
        {
            var trial = new AppLicense
            {
                InternalAppId = AppId, AutodeskAppId = "app", MachineLockCode = ExtendedAppLicenseManager.MachineLockCode,
                LicenseType = LicenseType.Trial, EvaluationDays = 30, DateCreated = DateTime.Today.AddDays(-31), WasLastCheckSuccessfull = true,
            };

            var licenseInfo = new LicenseInfo(trial, ExtendedAppLicenseManager.LicenseValidityDays);

            Assert.True(licenseInfo.IsTrialLicense);
            // 30 evaluation days minus the 31 days since creation gives -1.
            Assert.Equal(-1, licenseInfo.RemainingEvaluationDays);
            Assert.False(licenseInfo.IsValid);
        }

        [Fact]
        public void LicenseWhoseLastSuccessfulCheckIsTooOldIsInvalid()
        {
            var license = Perpetual(2017, ExtendedAppLicenseManager.MachineLockCode);
            license.WasLastCheckSuccessfull = true;
            // Exactly LicenseValidityDays ago, and a moment older by the time it is checked, so a
            // check at the limit already counts as too old.
            license.LastCheck = DateTime.Now.AddDays(-ExtendedAppLicenseManager.LicenseValidityDays);

            Assert.False(new LicenseInfo(license, ExtendedAppLicenseManager.LicenseValidityDays).IsValid);
        }

        private static AppLicense Perpetual(int autodeskVersion, string machineLockCode)
        {
            // Gets a fresh ActivationId and leaves the evaluation days and check dates at their
            // defaults.
            return new AppLicense
            {
                InternalAppId = AppId, AutodeskAppId = "app", ActivationId = Guid.NewGuid(), MachineLockCode = machineLockCode,
                LicenseType = LicenseType.Perpetual, AutodeskVersion = autodeskVersion,
            };
        }
    }
}
