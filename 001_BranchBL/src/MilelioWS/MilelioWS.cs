namespace MileLio.Branch.BL.MilelioWS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FacturaLineaDTO", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MileLio.Branch.BL.MilelioWS.FacturaLineaDTO_V1))]
    public class FacturaLineaDTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long IDFacturaLineaDTOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDSKUEmpresaField;
        
        private decimal PrecioUnitarioField;
        
        private decimal DescuentoField;
        
        private double DescuentoPromoReglasField;
        
        private double CantidadField;
        
        private decimal TotalLineaField;
        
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
        public long IDFacturaLineaDTO {
            get {
                return this.IDFacturaLineaDTOField;
            }
            set {
                if ((this.IDFacturaLineaDTOField.Equals(value) != true)) {
                    this.IDFacturaLineaDTOField = value;
                    this.RaisePropertyChanged("IDFacturaLineaDTO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string IDSKUEmpresa {
            get {
                return this.IDSKUEmpresaField;
            }
            set {
                if ((object.ReferenceEquals(this.IDSKUEmpresaField, value) != true)) {
                    this.IDSKUEmpresaField = value;
                    this.RaisePropertyChanged("IDSKUEmpresa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public decimal PrecioUnitario {
            get {
                return this.PrecioUnitarioField;
            }
            set {
                if ((this.PrecioUnitarioField.Equals(value) != true)) {
                    this.PrecioUnitarioField = value;
                    this.RaisePropertyChanged("PrecioUnitario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public decimal Descuento {
            get {
                return this.DescuentoField;
            }
            set {
                if ((this.DescuentoField.Equals(value) != true)) {
                    this.DescuentoField = value;
                    this.RaisePropertyChanged("Descuento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double DescuentoPromoReglas {
            get {
                return this.DescuentoPromoReglasField;
            }
            set {
                if ((this.DescuentoPromoReglasField.Equals(value) != true)) {
                    this.DescuentoPromoReglasField = value;
                    this.RaisePropertyChanged("DescuentoPromoReglas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public double Cantidad {
            get {
                return this.CantidadField;
            }
            set {
                if ((this.CantidadField.Equals(value) != true)) {
                    this.CantidadField = value;
                    this.RaisePropertyChanged("Cantidad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public decimal TotalLinea {
            get {
                return this.TotalLineaField;
            }
            set {
                if ((this.TotalLineaField.Equals(value) != true)) {
                    this.TotalLineaField = value;
                    this.RaisePropertyChanged("TotalLinea");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FacturaDTO", Namespace="http://tempuri.org/")]
    public class FacturaDTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
        private FacturaLineaDTO[] FacturaLineasField;
        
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
        public FacturaLineaDTO[] FacturaLineas {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetFacturaByIDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MileLio.Branch.BL.MilelioWS.FacturaDTO GetFacturaByIDResult;
        
        public GetFacturaByIDResponseBody() {
        }
        
        public GetFacturaByIDResponseBody(MileLio.Branch.BL.MilelioWS.FacturaDTO GetFacturaByIDResult) {
            this.GetFacturaByIDResult = GetFacturaByIDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFacturaByID_V1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacturaByID_V1", Namespace="http://tempuri.org/", Order=0)]
        public MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1RequestBody Body;
        
        public GetFacturaByID_V1Request() {
        }
        
        public GetFacturaByID_V1Request(MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetFacturaByID_V1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacturaByID_V1Response", Namespace="http://tempuri.org/", Order=0)]
        public MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1ResponseBody Body;
        
        public GetFacturaByID_V1Response() {
        }
        
        public GetFacturaByID_V1Response(MileLio.Branch.BL.MilelioWS.GetFacturaByID_V1ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetFacturaByID_V1ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MileLio.Branch.BL.MilelioWS.FacturaDTO_V1 GetFacturaByID_V1Result;
        
        public GetFacturaByID_V1ResponseBody() {
        }
        
        public GetFacturaByID_V1ResponseBody(MileLio.Branch.BL.MilelioWS.FacturaDTO_V1 GetFacturaByID_V1Result) {
            this.GetFacturaByID_V1Result = GetFacturaByID_V1Result;
        }
    }
}
