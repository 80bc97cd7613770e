// Stands in for the licence service (AppLicenseService.svc, the IAppLicenseService of
// 018_PelsaVelAutodeskAppsLicensingCli), which is not rebuilt: a plain HTTP listener on 127.0.0.1
// that answers every SOAP call with the service's LicenseFault. It always refuses.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace PelsaVel.Stubs.LicenseServer
{
    public sealed class LicenseServer : IDisposable
    {
        /// <summary>
        /// 127.0.0.1 at the port of 018's TestLicenseServiceUri (http://localhost:18114/AppLicenseService.svc).
        /// </summary>
        public const string DefaultPrefix = "http://127.0.0.1:18114/";

        private const string Fault =
            "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault>" +
            "<faultcode>s:Client</faultcode><faultstring xml:lang=\"en-US\">{0}</faultstring><detail>" +
            "<LicenseFault xmlns=\"http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.ServiceFaults\" " +
            "xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"><Details>{1}</Details><Issue>{0}</Issue></LicenseFault>" +
            "</detail></s:Fault></s:Body></s:Envelope>";

        private readonly HttpListener _listener = new HttpListener();

        /// <param name="prefix">The address to listen on, ending in "/".</param>
        public LicenseServer(string prefix = DefaultPrefix)
        {
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            using (new LicenseServer(prefix))
            {
                Console.WriteLine("Licence-server stand-in on {0}: every call is refused with a LicenseFault.", prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception exception) when (exception is HttpListenerException || exception is ObjectDisposedException || exception is InvalidOperationException)
            {
                return; // closed
            }

            using (var reader = new StreamReader(context.Request.InputStream))
            {
                reader.ReadToEnd();
            }
            // The SOAP action names the call, e.g. "http://tempuri.org/IAppLicenseService/GetTrialLicense".
            var call = (context.Request.Headers["SOAPAction"] ?? String.Empty).Trim('"');
            call = call.Substring(call.LastIndexOf('/') + 1);
            var body = Encoding.UTF8.GetBytes(String.Format(Fault, SecurityElement.Escape("No license for this request."),
                SecurityElement.Escape(call + " refused by the licence-server stand-in.")));

            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
