// Message types of the licence web service's client (WebServiceLicenseSoap), in the form that
// the service reference generator gives them.
namespace Multichannel_ECG.ServiceReference1 {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [MessageContract(IsWrapped=false)]
    public class HelloWorldRequest {
        [MessageBodyMember(Name="HelloWorld", Namespace="http://tempuri.org/", Order=0)]
        public HelloWorldRequestBody Body;
    }

    [DataContract]
    public class HelloWorldRequestBody {
    }

    [MessageContract(IsWrapped=false)]
    public class HelloWorldResponse {
        [MessageBodyMember(Name="HelloWorldResponse", Namespace="http://tempuri.org/", Order=0)]
        public HelloWorldResponseBody Body;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class HelloWorldResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string HelloWorldResult;
    }

    [MessageContract(IsWrapped=false)]
    public class GetLicenseRegisterRequest {
        [MessageBodyMember(Name="GetLicenseRegister", Namespace="http://tempuri.org/", Order=0)]
        public GetLicenseRegisterRequestBody Body;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class GetLicenseRegisterRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string LicenseID;
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string Password;
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string Machine_ID;
        [DataMember(EmitDefaultValue=false, Order=3)]
        public string pass_Code;
    }

    [MessageContract(IsWrapped=false)]
    public class GetLicenseRegisterResponse {
        [MessageBodyMember(Name="GetLicenseRegisterResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetLicenseRegisterResponseBody Body;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class GetLicenseRegisterResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string GetLicenseRegisterResult;
    }
}
