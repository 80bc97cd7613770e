namespace PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckableDataContract", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.D" +
        "ataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.CustomerData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.BaseLicenseDataContract))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.TrialLicenseData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData))]
    public partial class CheckableDataContract {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerData", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.D" +
        "ataContracts")]
    public partial class CustomerData : PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.CheckableDataContract {
        
        private string AddressField;
        
        private string CompanyField;
        
        private string ContactField;
        
        private string PhoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Contact {
            get {
                return this.ContactField;
            }
            set {
                this.ContactField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseLicenseDataContract", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.D" +
        "ataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.TrialLicenseData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData))]
    public partial class BaseLicenseDataContract : PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.CheckableDataContract {
        
        private string InternalAppIdField;
        
        private string MachineLockCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternalAppId {
            get {
                return this.InternalAppIdField;
            }
            set {
                this.InternalAppIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineLockCode {
            get {
                return this.MachineLockCodeField;
            }
            set {
                this.MachineLockCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrialLicenseData", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.D" +
        "ataContracts")]
    public partial class TrialLicenseData : PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.BaseLicenseDataContract {
        
        private bool CreateLicenseField;
        
        private int EvaluationDaysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreateLicense {
            get {
                return this.CreateLicenseField;
            }
            set {
                this.CreateLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EvaluationDays {
            get {
                return this.EvaluationDaysField;
            }
            set {
                this.EvaluationDaysField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivationData", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.D" +
        "ataContracts")]
    public partial class ActivationData : PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.BaseLicenseDataContract {
        
        private System.Guid ActivationIdField;
        
        private int AutodeskVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActivationId {
            get {
                return this.ActivationIdField;
            }
            set {
                this.ActivationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AutodeskVersion {
            get {
                return this.AutodeskVersionField;
            }
            set {
                this.AutodeskVersionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseFault", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.S" +
        "erviceFaults")]
    public partial class LicenseFault {
        
        private string DetailsField;
        
        private string IssueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Issue {
            get {
                return this.IssueField;
            }
            set {
                this.IssueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseData", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.D" +
        "ataContracts")]
    public partial class LicenseData {
        
        private string AutodeskAppIdField;
        private int AutodeskVersionField;
        
        private System.Nullable<System.DateTime> DateCreatedField;
        
        private int EvaluationDaysField;
        
        private LicenseType LicenseTypeField;
        
        private System.DateTime SubscriptionEndField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutodeskAppId {
            get {
                return this.AutodeskAppIdField;
            }
            set {
                this.AutodeskAppIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AutodeskVersion {
            get {
                return this.AutodeskVersionField;
            }
            set {
                this.AutodeskVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCreated {
            get {
                return this.DateCreatedField;
            }
            set {
                this.DateCreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EvaluationDays {
            get {
                return this.EvaluationDaysField;
            }
            set {
                this.EvaluationDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.LicenseType LicenseType {
            get {
                return this.LicenseTypeField;
            }
            set {
                this.LicenseTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SubscriptionEnd {
            get {
                return this.SubscriptionEndField;
            }
            set {
                this.SubscriptionEndField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class AppLicenseServiceClient : System.ServiceModel.ClientBase<PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.IAppLicenseService>, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.IAppLicenseService {
        
        public AppLicenseServiceClient() : 
                base(AppLicenseServiceClient.GetDefaultBinding(), AppLicenseServiceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IAppLicenseService.ToString();
        }
        
        public AppLicenseServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(AppLicenseServiceClient.GetBindingForEndpoint(endpointConfiguration), AppLicenseServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AppLicenseServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(AppLicenseServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AppLicenseServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(AppLicenseServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AppLicenseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool IsValidActivationLicense(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData activationData) {
            return base.Channel.IsValidActivationLicense(apiKey, activationData);
        }
        
        public System.Threading.Tasks.Task<bool> IsValidActivationLicenseAsync(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData activationData) {
            return base.Channel.IsValidActivationLicenseAsync(apiKey, activationData);
        }
        
        public bool IsValidTrialLicense(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.BaseLicenseDataContract baseLicenseData) {
            return base.Channel.IsValidTrialLicense(apiKey, baseLicenseData);
        }
        
        public System.Threading.Tasks.Task<bool> IsValidTrialLicenseAsync(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.BaseLicenseDataContract baseLicenseData) {
            return base.Channel.IsValidTrialLicenseAsync(apiKey, baseLicenseData);
        }
        
        public PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.LicenseData ActivateApp(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData activationData, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.CustomerData customerData) {
            return base.Channel.ActivateApp(apiKey, activationData, customerData);
        }
        
        public System.Threading.Tasks.Task<PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.LicenseData> ActivateAppAsync(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData activationData, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.CustomerData customerData) {
            return base.Channel.ActivateAppAsync(apiKey, activationData, customerData);
        }
        
        public void DeactivateApp(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData activationData) {
            base.Channel.DeactivateApp(apiKey, activationData);
        }
        
        public System.Threading.Tasks.Task DeactivateAppAsync(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.ActivationData activationData) {
            return base.Channel.DeactivateAppAsync(apiKey, activationData);
        }
        
        public PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.LicenseData GetTrialLicense(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.TrialLicenseData trialLicenseData) {
            return base.Channel.GetTrialLicense(apiKey, trialLicenseData);
        }
        
        public System.Threading.Tasks.Task<PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.LicenseData> GetTrialLicenseAsync(System.Guid apiKey, PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.TrialLicenseData trialLicenseData) {
            return base.Channel.GetTrialLicenseAsync(apiKey, trialLicenseData);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IAppLicenseService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IAppLicenseService)) {
                return new System.ServiceModel.EndpointAddress("https://apps.licensing.example/Lizenzverwaltung-Apps/AppLicenseService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return AppLicenseServiceClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IAppLicenseService);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return AppLicenseServiceClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IAppLicenseService);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IAppLicenseService,
        }
    }
}
