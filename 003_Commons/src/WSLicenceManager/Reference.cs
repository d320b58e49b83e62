namespace MileLio.Commons.WSLicenceManager {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HelloWorldResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HelloWorldResponse", Namespace="http://tempuri.org/", Order=0)]
        public HelloWorldResponseBody Body;
        
        public HelloWorldResponse() {
        }
        
        public HelloWorldResponse(HelloWorldResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckLicenceRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string codigoEmpresa;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string codigoSucursal;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string idPC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string nombrePC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string usuarioWindows;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string nombreAplicacion;
        
        public CheckLicenceRequestBody() {
        }
        
        public CheckLicenceRequestBody(string codigoEmpresa, string codigoSucursal, string idPC, string nombrePC, string usuarioWindows, string nombreAplicacion) {
            this.codigoEmpresa = codigoEmpresa;
            this.codigoSucursal = codigoSucursal;
            this.idPC = idPC;
            this.nombrePC = nombrePC;
            this.usuarioWindows = usuarioWindows;
            this.nombreAplicacion = nombreAplicacion;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckLicenceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckLicence", Namespace="http://tempuri.org/", Order=0)]
        public CheckLicenceRequestBody Body;
        
        public CheckLicenceRequest() {
        }
        
        public CheckLicenceRequest(CheckLicenceRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckLicenceResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool CheckLicenceResult;
        
        public CheckLicenceResponseBody() {
        }
        
        public CheckLicenceResponseBody(bool CheckLicenceResult) {
            this.CheckLicenceResult = CheckLicenceResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckLicenceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckLicenceResponse", Namespace="http://tempuri.org/", Order=0)]
        public CheckLicenceResponseBody Body;
        
        public CheckLicenceResponse() {
        }
        
        public CheckLicenceResponse(CheckLicenceResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WSLicenseManagerServiceSoapClient : System.ServiceModel.ClientBase<WSLicenseManagerServiceSoap>, WSLicenseManagerServiceSoap {
        
        public WSLicenseManagerServiceSoapClient() {
        }
        
        public WSLicenseManagerServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSLicenseManagerServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSLicenseManagerServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSLicenseManagerServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MileLio.Commons.WSLicenceManager.HelloWorldResponse MileLio.Commons.WSLicenceManager.WSLicenseManagerServiceSoap.HelloWorld(MileLio.Commons.WSLicenceManager.HelloWorldRequest request) {
            return base.Channel.HelloWorld(request);
        }
        
        public string HelloWorld() {
            MileLio.Commons.WSLicenceManager.HelloWorldRequest inValue = new MileLio.Commons.WSLicenceManager.HelloWorldRequest();
            inValue.Body = new MileLio.Commons.WSLicenceManager.HelloWorldRequestBody();
            MileLio.Commons.WSLicenceManager.HelloWorldResponse retVal = ((MileLio.Commons.WSLicenceManager.WSLicenseManagerServiceSoap)(this)).HelloWorld(inValue);
            return retVal.Body.HelloWorldResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MileLio.Commons.WSLicenceManager.CheckLicenceResponse MileLio.Commons.WSLicenceManager.WSLicenseManagerServiceSoap.CheckLicence(MileLio.Commons.WSLicenceManager.CheckLicenceRequest request) {
            return base.Channel.CheckLicence(request);
        }
        
        public bool CheckLicence(string codigoEmpresa, string codigoSucursal, string idPC, string nombrePC, string usuarioWindows, string nombreAplicacion) {
            MileLio.Commons.WSLicenceManager.CheckLicenceRequest inValue = new MileLio.Commons.WSLicenceManager.CheckLicenceRequest();
            inValue.Body = new MileLio.Commons.WSLicenceManager.CheckLicenceRequestBody();
            inValue.Body.codigoEmpresa = codigoEmpresa;
            inValue.Body.codigoSucursal = codigoSucursal;
            inValue.Body.idPC = idPC;
            inValue.Body.nombrePC = nombrePC;
            inValue.Body.usuarioWindows = usuarioWindows;
            inValue.Body.nombreAplicacion = nombreAplicacion;
            MileLio.Commons.WSLicenceManager.CheckLicenceResponse retVal = ((MileLio.Commons.WSLicenceManager.WSLicenseManagerServiceSoap)(this)).CheckLicence(inValue);
            return retVal.Body.CheckLicenceResult;
        }
    }
}
