using System;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.ViewModels
{
    /// <summary>
    /// Holds what the activation view collects: the activation id and the customer data sent
    /// with it. AppLicense takes ActivationId, AutodeskVersion, InternalAppId and MachineLockCode
    /// from here.
    /// </summary>
    public class ActivationViewModel
    {
        public string AppDisplayName { get; set; }

        public Guid ActivationId { get; set; }

        public int AutodeskVersion { get; set; }

        public string InternalAppId { get; set; }

        public string MachineLockCode { get; set; }

        public string Company { get; set; }

        public string Contact { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }
    }
}
