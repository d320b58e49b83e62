namespace MileLio.Branch.BL.MilelioWS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FacturaLineaDTO_V1", Namespace="http://tempuri.org/")]
    public class FacturaLineaDTO_V1 : FacturaLineaDTO {
        
        private decimal PrecioUnitarioIVAINCField;
        
        private decimal TotalLineaConDtoFacturaField;
        
        private decimal TotalLineaConDtoFacturaSINIVAField;
        
        private decimal PrecioUnitarioPagadoIVAIncField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal PrecioUnitarioIVAINC {
            get {
                return this.PrecioUnitarioIVAINCField;
            }
            set {
                if ((this.PrecioUnitarioIVAINCField.Equals(value) != true)) {
                    this.PrecioUnitarioIVAINCField = value;
                    this.RaisePropertyChanged("PrecioUnitarioIVAINC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal TotalLineaConDtoFactura {
            get {
                return this.TotalLineaConDtoFacturaField;
            }
            set {
                if ((this.TotalLineaConDtoFacturaField.Equals(value) != true)) {
                    this.TotalLineaConDtoFacturaField = value;
                    this.RaisePropertyChanged("TotalLineaConDtoFactura");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal TotalLineaConDtoFacturaSINIVA {
            get {
                return this.TotalLineaConDtoFacturaSINIVAField;
            }
            set {
                if ((this.TotalLineaConDtoFacturaSINIVAField.Equals(value) != true)) {
                    this.TotalLineaConDtoFacturaSINIVAField = value;
                    this.RaisePropertyChanged("TotalLineaConDtoFacturaSINIVA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public decimal PrecioUnitarioPagadoIVAInc {
            get {
                return this.PrecioUnitarioPagadoIVAIncField;
            }
            set {
                if ((this.PrecioUnitarioPagadoIVAIncField.Equals(value) != true)) {
                    this.PrecioUnitarioPagadoIVAIncField = value;
                    this.RaisePropertyChanged("PrecioUnitarioPagadoIVAInc");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FacturaDTO_V1", Namespace="http://tempuri.org/")]
    public class FacturaDTO_V1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long IDFacturaDTOField;
        
        private System.DateTime FechaField;
        
        private long IDVendedorField;
        
        private long IDMonedaField;
        
        private long IDSucursalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerieNumeroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FacturaLineaDTO_V1[] FacturaLineasField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long IDFacturaDTO {
            get {
                return this.IDFacturaDTOField;
            }
            set {
                if ((this.IDFacturaDTOField.Equals(value) != true)) {
                    this.IDFacturaDTOField = value;
                    this.RaisePropertyChanged("IDFacturaDTO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime Fecha {
            get {
                return this.FechaField;
            }
            set {
                if ((this.FechaField.Equals(value) != true)) {
                    this.FechaField = value;
                    this.RaisePropertyChanged("Fecha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public long IDVendedor {
            get {
                return this.IDVendedorField;
            }
            set {
                if ((this.IDVendedorField.Equals(value) != true)) {
                    this.IDVendedorField = value;
                    this.RaisePropertyChanged("IDVendedor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public long IDMoneda {
            get {
                return this.IDMonedaField;
            }
            set {
                if ((this.IDMonedaField.Equals(value) != true)) {
                    this.IDMonedaField = value;
                    this.RaisePropertyChanged("IDMoneda");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public long IDSucursal {
            get {
                return this.IDSucursalField;
            }
            set {
                if ((this.IDSucursalField.Equals(value) != true)) {
                    this.IDSucursalField = value;
                    this.RaisePropertyChanged("IDSucursal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string SerieNumero {
            get {
                return this.SerieNumeroField;
            }
            set {
                if ((object.ReferenceEquals(this.SerieNumeroField, value) != true)) {
                    this.SerieNumeroField = value;
                    this.RaisePropertyChanged("SerieNumero");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public FacturaLineaDTO_V1[] FacturaLineas {
            get {
                return this.FacturaLineasField;
            }
            set {
                if ((object.ReferenceEquals(this.FacturaLineasField, value) != true)) {
                    this.FacturaLineasField = value;
                    this.RaisePropertyChanged("FacturaLineas");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace MileLio.Branch.BL.MilelioWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFacturaByIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacturaByID", Namespace="http://tempuri.org/", Order=0)]
        public MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequestBody Body;
        
        public GetFacturaByIDRequest() {
        }
        
        public GetFacturaByIDRequest(MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFacturaByIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacturaByIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public MileLio.Branch.BL.MilelioWS.GetFacturaByIDResponseBody Body;
        
        public GetFacturaByIDResponse() {
        }
        
        public GetFacturaByIDResponse(MileLio.Branch.BL.MilelioWS.GetFacturaByIDResponseBody Body) {
            this.Body = Body;
        }
    }
}
namespace MileLio.Branch.BL.MilelioWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetFacturaByIDRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string IDCliente;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string IdEmpresa;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long IdFactura;
        
        public GetFacturaByIDRequestBody() {
        }
        
        public GetFacturaByIDRequestBody(string IDCliente, string IdEmpresa, long IdFactura) {
            this.IDCliente = IDCliente;
            this.IdEmpresa = IdEmpresa;
            this.IdFactura = IdFactura;
        }
    }
}

namespace MileLio.Branch.BL.MilelioWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetFacturaByID_V1RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string IDCliente;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string IdEmpresa;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long IdFactura;
        
        public GetFacturaByID_V1RequestBody() {
        }
        
        public GetFacturaByID_V1RequestBody(string IDCliente, string IdEmpresa, long IdFactura) {
            this.IDCliente = IDCliente;
            this.IdEmpresa = IdEmpresa;
            this.IdFactura = IdFactura;
        }
    }
}

namespace MileLio.Branch.BL.MilelioWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MilelioWS.MileLioWSSoap")]
    public interface MileLioWSSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFechaActualServidor", ReplyAction="*")]
        System.DateTime GetFechaActualServidor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFacturaByID", ReplyAction="*")]
        MileLio.Branch.BL.MilelioWS.GetFacturaByIDResponse GetFacturaByID(MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFacturaByID_V1", ReplyAction="*")]
        MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Response GetFacturaByID_V1(MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Request request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PointWSSoapClient : System.ServiceModel.ClientBase<MileLio.Branch.BL.MilelioWS.MileLioWSSoap>, MileLio.Branch.BL.MilelioWS.MileLioWSSoap {
        
        public PointWSSoapClient() {
        }
        
        public PointWSSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PointWSSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PointWSSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PointWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.DateTime GetFechaActualServidor() {
            return base.Channel.GetFechaActualServidor();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MileLio.Branch.BL.MilelioWS.GetFacturaByIDResponse MileLio.Branch.BL.MilelioWS.MileLioWSSoap.GetFacturaByID(MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequest request) {
            return base.Channel.GetFacturaByID(request);
        }
        
        public MileLio.Branch.BL.MilelioWS.FacturaDTO GetFacturaByID(string IDCliente, string IdEmpresa, long IdFactura) {
            MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequest inValue = new MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequest();
            inValue.Body = new MileLio.Branch.BL.MilelioWS.GetFacturaByIDRequestBody();
            inValue.Body.IDCliente = IDCliente;
            inValue.Body.IdEmpresa = IdEmpresa;
            inValue.Body.IdFactura = IdFactura;
            MileLio.Branch.BL.MilelioWS.GetFacturaByIDResponse retVal = ((MileLio.Branch.BL.MilelioWS.MileLioWSSoap)(this)).GetFacturaByID(inValue);
            return retVal.Body.GetFacturaByIDResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Response MileLio.Branch.BL.MilelioWS.MileLioWSSoap.GetFacturaByID_V1(MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Request request) {
            return base.Channel.GetFacturaByID_V1(request);
        }
        
        public MileLio.Branch.BL.MilelioWS.FacturaDTO_V1 GetFacturaByID_V1(string IDCliente, string IdEmpresa, long IdFactura) {
            MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Request inValue = new MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Request();
            inValue.Body = new MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1RequestBody();
            inValue.Body.IDCliente = IDCliente;
            inValue.Body.IdEmpresa = IdEmpresa;
            inValue.Body.IdFactura = IdFactura;
            MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1Response retVal = ((MileLio.Branch.BL.MilelioWS.MileLioWSSoap)(this)).GetFacturaByID_V1(inValue);
            return retVal.Body.GetFacturaByID_V1Result;
        }
    }
}
