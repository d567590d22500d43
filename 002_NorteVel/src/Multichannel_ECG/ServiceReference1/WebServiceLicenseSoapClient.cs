#pragma warning disable 1591

namespace Multichannel_ECG.ServiceReference1 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebServiceLicenseSoapClient : System.ServiceModel.ClientBase<WebServiceLicenseSoap>, WebServiceLicenseSoap {
        
        public WebServiceLicenseSoapClient() {
        }
        
        public WebServiceLicenseSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServiceLicenseSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceLicenseSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceLicenseSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceReference1.HelloWorldResponse ServiceReference1.WebServiceLicenseSoap.HelloWorld(ServiceReference1.HelloWorldRequest request) {
            return base.Channel.HelloWorld(request);
        }
        
        public string HelloWorld() {
            ServiceReference1.HelloWorldRequest inValue = new ServiceReference1.HelloWorldRequest();
            inValue.Body = new ServiceReference1.HelloWorldRequestBody();
            ServiceReference1.HelloWorldResponse retVal = ((ServiceReference1.WebServiceLicenseSoap)(this)).HelloWorld(inValue);
            return retVal.Body.HelloWorldResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceReference1.GetLicenseRegisterResponse ServiceReference1.WebServiceLicenseSoap.GetLicenseRegister(ServiceReference1.GetLicenseRegisterRequest request) {
            return base.Channel.GetLicenseRegister(request);
        }
        
        public string GetLicenseRegister(string LicenseID, string Password, string Machine_ID, string pass_Code) {
            ServiceReference1.GetLicenseRegisterRequest inValue = new ServiceReference1.GetLicenseRegisterRequest();
            inValue.Body = new ServiceReference1.GetLicenseRegisterRequestBody();
            inValue.Body.LicenseID = LicenseID;
            inValue.Body.Password = Password;
            inValue.Body.Machine_ID = Machine_ID;
            inValue.Body.pass_Code = pass_Code;
            ServiceReference1.GetLicenseRegisterResponse retVal = ((ServiceReference1.WebServiceLicenseSoap)(this)).GetLicenseRegister(inValue);
            return retVal.Body.GetLicenseRegisterResult;
        }
    }
}
#pragma warning restore 1591
