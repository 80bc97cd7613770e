using Inventor;
using Inventor.Stub;
using PelsaVel.Stubs.LicenseServer;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LicensingSettings = PelsaVel.Autodesk.Apps.Licensing.Client.Properties.Settings;

namespace Inventor.Tests
{
    /// <summary>
    /// Does Inventor's part for the tests: the licence-server stand-in runs (on a free port, the
    /// licensing client pointed at it) and an add-in is activated on a new stand-in Inventor.
    /// </summary>
    internal static class StandIn
    {
        private static readonly LicenseServer Server;

        static StandIn()
        {
            Server = StartLicenseServer();
        }

        public static T Activate<T>(out StubApplication application) where T : ApplicationAddInServer, new()
        {
            application = new StubApplication();
            var addIn = new T();
            addIn.Activate(new StubApplicationAddInSite(application), true);
            return addIn;
        }

        public static StubRibbon Ribbon(this StubApplication application, string name)
        {
            return (StubRibbon)application.UserInterfaceManager.Ribbons[name];
        }

        public static StubButtonDefinition Button(this StubApplication application, string internalName)
        {
            return (StubButtonDefinition)application.CommandManager.ControlDefinitions[internalName];
        }

        /// <summary>
        /// Every tab of every ribbon, with the ribbon's name.
        /// </summary>
        public static IEnumerable<(string Ribbon, StubRibbonTab Tab)> Tabs(this StubApplication application)
        {
            return from StubRibbon ribbon in ((StubUserInterfaceManager)application.UserInterfaceManager).Ribbons
                   from StubRibbonTab tab in ribbon.RibbonTabs
                   select (ribbon.InternalName, tab);
        }

        private static LicenseServer StartLicenseServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            LicensingSettings.Default["LicenseServiceUri"] = $"http://127.0.0.1:{port}/AppLicenseService.svc";
            return new LicenseServer($"http://127.0.0.1:{port}/");
        }
    }
}
