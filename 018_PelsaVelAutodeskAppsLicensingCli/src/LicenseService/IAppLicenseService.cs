namespace PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseType", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.Da" +
        "taContracts")]
    public enum LicenseType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subscription = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Perpetual = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trial = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PelsaVel.Autodesk.Apps.Licensing.Client.LicenseService.IAppLicenseService")]
    public interface IAppLicenseService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/IsValidActivationLicense", ReplyAction="http://tempuri.org/IAppLicenseService/IsValidActivationLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(LicenseFault), Action="http://tempuri.org/IAppLicenseService/IsValidActivationLicenseLicenseFaultFault", Name="LicenseFault", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.S" +
            "erviceFaults")]
        bool IsValidActivationLicense(System.Guid apiKey, ActivationData activationData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/IsValidActivationLicense", ReplyAction="http://tempuri.org/IAppLicenseService/IsValidActivationLicenseResponse")]
        System.Threading.Tasks.Task<bool> IsValidActivationLicenseAsync(System.Guid apiKey, ActivationData activationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/IsValidTrialLicense", ReplyAction="http://tempuri.org/IAppLicenseService/IsValidTrialLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(LicenseFault), Action="http://tempuri.org/IAppLicenseService/IsValidTrialLicenseLicenseFaultFault", Name="LicenseFault", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.S" +
            "erviceFaults")]
        bool IsValidTrialLicense(System.Guid apiKey, BaseLicenseDataContract baseLicenseData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/IsValidTrialLicense", ReplyAction="http://tempuri.org/IAppLicenseService/IsValidTrialLicenseResponse")]
        System.Threading.Tasks.Task<bool> IsValidTrialLicenseAsync(System.Guid apiKey, BaseLicenseDataContract baseLicenseData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/ActivateApp", ReplyAction="http://tempuri.org/IAppLicenseService/ActivateAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(LicenseFault), Action="http://tempuri.org/IAppLicenseService/ActivateAppLicenseFaultFault", Name="LicenseFault", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.S" +
            "erviceFaults")]
        LicenseData ActivateApp(System.Guid apiKey, ActivationData activationData, CustomerData customerData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/ActivateApp", ReplyAction="http://tempuri.org/IAppLicenseService/ActivateAppResponse")]
        System.Threading.Tasks.Task<LicenseData> ActivateAppAsync(System.Guid apiKey, ActivationData activationData, CustomerData customerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/DeactivateApp", ReplyAction="http://tempuri.org/IAppLicenseService/DeactivateAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(LicenseFault), Action="http://tempuri.org/IAppLicenseService/DeactivateAppLicenseFaultFault", Name="LicenseFault", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.S" +
            "erviceFaults")]
        void DeactivateApp(System.Guid apiKey, ActivationData activationData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/DeactivateApp", ReplyAction="http://tempuri.org/IAppLicenseService/DeactivateAppResponse")]
        System.Threading.Tasks.Task DeactivateAppAsync(System.Guid apiKey, ActivationData activationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/GetTrialLicense", ReplyAction="http://tempuri.org/IAppLicenseService/GetTrialLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(LicenseFault), Action="http://tempuri.org/IAppLicenseService/GetTrialLicenseLicenseFaultFault", Name="LicenseFault", Namespace="http://schemas.datacontract.org/2004/07/PelsaVel.Autodesk.Apps.Licensing.Business.S" +
            "erviceFaults")]
        LicenseData GetTrialLicense(System.Guid apiKey, TrialLicenseData trialLicenseData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppLicenseService/GetTrialLicense", ReplyAction="http://tempuri.org/IAppLicenseService/GetTrialLicenseResponse")]
        System.Threading.Tasks.Task<LicenseData> GetTrialLicenseAsync(System.Guid apiKey, TrialLicenseData trialLicenseData);
    }
}
