/*
 * Holds a flat record of scalar columns as a DataContract-serializable entity that tracks its own
 * changes through a shared ObjectChangeTracker. Each column setter ignores an unchanged value.
 * Otherwise ordinary columns hand their old value to RecordOriginalValue, store the new one and
 * call OnPropertyChanged, while key columns throw unless tracking is off or the state is Added.
 * OnPropertyChanged marks the tracker Modified unless it is Added or Deleted, then notifies
 * subscribers. The tracker is created lazily, serialized with the entity and enabled after
 * deserialization; a few unserialized members wrap integer columns as enums or format the
 * cancelling invoice's series and number.
 */
#pragma warning disable 1591
using System;

namespace MileLio.Entities
{
    #region VWFacturas
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class VWFacturas : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Backing store for IDDocumento. Assigning any field in this block directly, instead of
        /// through its property, skips RecordOriginalValue and OnPropertyChanged, so neither the
        /// tracker nor PropertyChanged subscribers would learn of the change.
        /// </summary>
        private global::System.Int64 _iDDocumento;

        /// <summary>
        /// Nullable, so its default is null, while non-nullable fields such as _iDDocumento default
        /// to 0; code reading IDCliente must allow for null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _iDCliente;

        /// <summary>
        /// Strings in this block default to null rather than an empty string, and the setters keep
        /// null and "" as distinct values.
        /// </summary>
        private global::System.String _clienteNombre;

        private global::System.String _clienteRetailApellido;

        private global::System.String _clienteEmpresa;

        /// <summary>
        /// Defaults to false. Suspendida is a guarded key column, so the value set while the entity
        /// is Added or untracked is the one it keeps once tracking is on in another state.
        /// </summary>
        private global::System.Boolean _suspendida;

        private global::System.Nullable<global::System.DateTime> _fechaImpresion;

        /// <summary>
        /// Non-nullable, so an instance whose FechaDocumento was never assigned reads back
        /// DateTime.MinValue rather than null.
        /// </summary>
        private global::System.DateTime _fechaDocumento;

        private global::System.Nullable<global::System.Int64> _iDMoneda;

        private global::System.String _serieInterna;

        private global::System.Nullable<global::System.Int64> _numeroInterno;

        private global::System.String _seriePreImpresaVia1;

        private global::System.Nullable<global::System.Int64> _numeroPreImpresoVia1;

        private global::System.Int64 _iDSucursal;

        private global::System.String _sucursalNombre;

        private global::System.Int64 _iDTipoDocumento;

        /// <summary>
        /// A double, while most money-like columns here are decimal. Its setter therefore compares
        /// by binary floating-point rules, not exact decimal ones.
        /// </summary>
        private global::System.Double _descuento;

        /// <summary>
        /// Decimal keeps the scale it was assigned, so 10m and 10.00m are stored differently but
        /// compare equal in the setter.
        /// </summary>
        private global::System.Decimal _monto;

        private global::System.Decimal _totalImpuestos;

        private global::System.Decimal _totalDescuentos;

        private global::System.Decimal _totalDescuentosSinIVA;

        private global::System.Decimal _totalFinalIVAInc;

        private global::System.Decimal _redondeo;

        private global::System.Decimal _recargo;

        private global::System.Int64 _iDVendedor;

        private global::System.String _vendedorNombreUsuario;

        private global::System.Nullable<global::System.DateTime> _ultimaReimpresion;

        private global::System.Nullable<global::System.Int64> _iDFacturaLinea;

        private global::System.Nullable<global::System.Double> _lineaCantidad;

        private global::System.String _lineaSKUEmpresaCalidadNombre;

        private global::System.String _lineaSKUEmpersaCodigoBarras;

        private global::System.String _lineaProductoNombre;

        private global::System.String _lienaTalleValor1;

        private global::System.String _lienaTalleValor2;

        private global::System.String _lienaTalleValor3;

        private global::System.Nullable<global::System.Decimal> _totalLinea;

        private global::System.String _textoLinea;

        private global::System.Nullable<global::System.Boolean> _lineaSKUEmpresaEsSaldo;

        /// <summary>
        /// Raw nullable integer behind MedioPagoTipo. Only this value is a data member and tracked;
        /// the enum view is recomputed on every read, and a null here reads as the enum member with
        /// value 0 because GetValueOrDefault supplies 0.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _tMedioPagoTipo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public MileLio.Commons.Utils.TipoMPago MedioPagoTipo { get { return (MileLio.Commons.Utils.TipoMPago)tMedioPagoTipo.GetValueOrDefault(); } }

        private global::System.Nullable<global::System.Decimal> _medioPagoMonto;

        private global::System.String _medioPagoDescripcion;

        private global::System.Nullable<global::System.Int64> _iDValeAutogenerado;

        private global::System.Nullable<global::System.Decimal> _valeAutogeneradoMontoIVAInc;

        private global::System.String _valeAutogeneradoSerieInterna;

        private global::System.Nullable<global::System.Int64> _valeAutogeneradoNumeroInterno;

        private global::System.Nullable<global::System.Int64> _iDValeVendido;

        private global::System.Nullable<global::System.Decimal> _valeVendidoMontoIVAInc;

        private global::System.String _valeVendidoSerieInterna;

        private global::System.Nullable<global::System.Int64> _valeVendidoNumeroInterno;

        /// <summary>
        /// Raw integer behind Tipo. Tipo casts it with no range check, so a stored 99 with no
        /// matching TipoFactura member still comes back as an enum value of 99 instead of failing.
        /// </summary>
        private global::System.Int32 _tTipoFactura;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public MileLio.Commons.Utils.TipoFactura Tipo { get { return (MileLio.Commons.Utils.TipoFactura)tTipoFactura; } }

        private global::System.Nullable<global::System.Int64> _iDPOS;

        private global::System.Nullable<global::System.Int64> _medioPagoID;

        private global::System.String _observaciones;

        private global::System.String _numRegImpositivo;

        private global::System.String _mensaje;

        private global::System.String _empresaNombre;

        private global::System.String _nroRegImpositivoSucursal;

        private global::System.String _sucursalDireccionCalle;

        private global::System.String _sucursalDireccionNumero;

        private global::System.String _sucursalDireccionApto;

        private global::System.String _cajeroNombre;

        private global::System.Int64 _cajeroNumero;

        private global::System.Int64 _vendedorNumero;

        /// <summary>
        /// Int32, while _cajeroNumero and _vendedorNumero are Int64. Code copying between them must
        /// cast, and a long above 2,147,483,647 does not fit here.
        /// </summary>
        private global::System.Int32 _pOSNumero;

        private global::System.String _tarjetaFidelizacionNombre;

        /// <summary>
        /// Nullable decimal, so no points (null) and zero points (0m) are distinct states, and
        /// moving between them counts as a change.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _tarjetaFidelizacionPuntos;

        private global::System.Nullable<global::System.Decimal> _lineaPrecioUnitario;

        private global::System.Nullable<global::System.Decimal> _lineaDescuento;

        private global::System.Nullable<global::System.Int64> _lineaIDFacturaOrigenVenta;

        private global::System.Nullable<global::System.Boolean> _lineaCambiarPrecio;

        private global::System.Nullable<global::System.Boolean> _lineaCambiarDescripcion;

        private global::System.Nullable<global::System.Decimal> _lineaImpuesto;

        private global::System.Nullable<global::System.Decimal> _medioPagoValeMontoIVAInc;

        /// <summary>
        /// Nullable double, unlike the decimal amounts around it. A missing rate is null rather
        /// than 0.0.
        /// </summary>
        private global::System.Nullable<global::System.Double> _medioPagoValeTasaImpuestoIVA;

        private global::System.String _medioPagoTipoNombre;

        private global::System.Nullable<global::System.Int64> _medioPagoTCNroTarjetaCredito;

        private global::System.Nullable<global::System.Int32> _medioPagoTCLote;

        private global::System.String _medioPagoTCNroDocIdentidad;

        private global::System.String _medioPagoTCTitularTarjeta;

        private global::System.String _medioPagoTCNumeroTicket;

        private global::System.String _cajeroApellido;

        private global::System.String _vendedorApellido;

        private global::System.Nullable<global::System.DateTime> _valeAutogeneradoVencimiento;

        private global::System.Nullable<global::System.DateTime> _valeVendidoVencimiento;

        private global::System.Nullable<global::System.Decimal> _valeAutogeneradoMontoSinIVA;

        private global::System.Nullable<global::System.Decimal> _valeVendidoMontoSinIVA;

        private global::System.Nullable<global::System.Decimal> _medioPagoValeMontoSinIVA;

        private global::System.String _medioPagoTCNombreTarjeta;

        private global::System.Nullable<global::System.Int32> _medioPagoTCCuotasPlan;

        /// <summary>
        /// Plain bool key column with a default of false; flipping it later needs tracking off or
        /// the Added state.
        /// </summary>
        private global::System.Boolean _manual;

        private global::System.String _sucursalCodigoValidacionTC;

        private global::System.String _empresaNroRegistroImpositivo;

        /// <summary>
        /// Passed to Documento.GetSerieYNumero only when _facturaAnulacionNumeroInterno has a
        /// value; on its own it never makes SerieYNumeroFacturaAnulacion non-empty.
        /// </summary>
        private global::System.String _facturaAnulacionSerieInterna;

        /// <summary>
        /// Its HasValue alone decides whether SerieYNumeroFacturaAnulacion formats a result or
        /// returns an empty string.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _facturaAnulacionNumeroInterno;

        private global::System.String _sucursalTelefono1;

        private global::System.String _sucursalTelefono2;

        private global::System.Nullable<global::System.Int64> _medioPagoValeID;

        private global::System.Nullable<global::System.Boolean> _medioPagoTCCodigoAutorizacionExterna;

        private global::System.String _valeVendidoComentarios;

        private global::System.Decimal _totalNetoSinIVA;

        private global::System.String _medioPagoTCAutorizacion;

        private global::System.String _versionApp;

        private global::System.String _clienteNroDocumento;

        private global::System.Nullable<global::System.Decimal> _medioPagoValorCotizacion;

        private global::System.String _medioPagoTCCodigoTarjeta;

        /// <summary>
        /// Raw nullable integer behind ClienteCondicionIVA. That wrapper reads and writes this
        /// value through the tClienteCondicionIVA property, so every enum assignment is tracked
        /// under the raw name.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _tClienteCondicionIVA;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public MileLio.Commons.Utils.CondicionIVA ClienteCondicionIVA
        {
            get
            {
                // A null reads as the CondicionIVA member with value 0. A stored 3 reads as
                // (CondicionIVA)3 whether or not such a member is declared.
                return (MileLio.Commons.Utils.CondicionIVA)tClienteCondicionIVA.GetValueOrDefault();
            }
            set
            {
                // Goes through the tClienteCondicionIVA setter rather than the field, so the old
                // raw value is recorded and PropertyChanged fires with "tClienteCondicionIVA", not
                // "ClienteCondicionIVA". This path never writes null; only the raw property can
                // clear it.
                tClienteCondicionIVA = (int)value;
            }
        }

        private global::System.Nullable<global::System.Int64> _clienteIDTipoDocIdentidad;

        /// <summary>
        /// Plain enum field with no data-member attribute. DataContractSerializer drops it, so a
        /// deserialized copy holds the enum's zero value, and the tracker never sees it.
        /// </summary>
        private MileLio.Commons.Utils.CondicionIVA _tipoDocumentoCondicionIVA;

        public MileLio.Commons.Utils.CondicionIVA TipoDocumentoCondicionIVA
        {
            get { return _tipoDocumentoCondicionIVA; }
            // Writes the field directly, with no equality check, no RecordOriginalValue and no
            // PropertyChanged. Changing it neither marks the entity Modified nor updates bindings.
            set { _tipoDocumentoCondicionIVA = value; }
        }

        private global::System.String _direccion;

        /// <summary>
        /// Decimal key column with a default of 0m. Once tracking is on outside the Added state,
        /// that 0m can no longer be replaced.
        /// </summary>
        private global::System.Decimal _valorCotizacion;

        private global::System.Nullable<global::System.Int64> _facturaAnulacionID;

        /// <summary>
        /// Non-nullable even though most identifiers around it are nullable; an unset value reads
        /// as 0.
        /// </summary>
        private global::System.Int64 _iDArqueoApertura;

        private global::System.Nullable<global::System.Int64> _iDCajaAcumula;

        private global::System.String _cajaAcumulaNombre;

        private global::System.Decimal _descuentoTotalUsuarioSinIVA;

        private global::System.Decimal _descuentoTotalPromoFinancierasIVAInc;

        private global::System.Decimal _descuentoTotalPromoReglasSinIVA;

        private global::System.Decimal _descuentoTotalPromoReglasIVAInc;

        private global::System.Double _descuentoPromoReglas;

        private global::System.Double _descuentoTotalPorcentaje;

        private global::System.Nullable<global::System.Double> _lineaDescuentoPromoReglas;

        private global::System.Double _factorPuntosGeneradosPromociones;

        private global::System.Nullable<global::System.Double> _lineaFactorPuntosGeneradosPromociones;

        private global::System.String _medioPagoTCCodComercio;

        /// <summary>
        /// Nullable int, so null, 0 and every other integer are distinct values to its setter, not
        /// just two states.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _medioPagoTCEsDebito;

        private global::System.String _terminoPagoDescripcion;

        private global::System.Nullable<global::System.Decimal> _terminoPagoMonto;

        private global::System.Nullable<global::System.Decimal> _terminoPagoValorCotizacion;

        private global::System.String _terminoPagoTerminoPagoCodigo;

        private global::System.String _terminoPagoTerminoPagoNombre;

        private global::System.Nullable<global::System.Int64> _terminoPagoIDTerminoPago;

        private global::System.Nullable<global::System.Int64> _terminoPagoIDMoneda;

        private global::System.Nullable<global::System.Int64> _terminoPagoID;

        private global::System.Nullable<global::System.Boolean> _medioPagoTCAutorizacionManual;

        private global::System.Int64 _iDEmpresa;

        private global::System.Nullable<global::System.Decimal> _importePendiente;

        private global::System.String _ordenCompraCliente;

        private global::System.String _lineaTextoLote;

        private global::System.String _lineaComentario;

        private global::System.Nullable<global::System.Int64> _medioPagoIDMoneda;

        private global::System.Nullable<global::System.Int64> _valeAutogeneradoIDTipoDocumento;

        private global::System.Nullable<global::System.Int64> _valeAutogeneradoIDMoneda;

        private global::System.Nullable<global::System.Int64> _valeVendidoIDTipoDocumento;

        private global::System.Nullable<global::System.Int64> _valeVendidoIDMoneda;

        private global::System.String _lineaProductoCodigoInterno;

        private global::System.String _clienteMayCodigo;

        /// <summary>
        /// Byte? fields default to null, not 0; values are limited to 0 through 255.
        /// </summary>
        private global::System.Nullable<global::System.Byte> _expoModVta;

        private global::System.Nullable<global::System.Byte> _expoViaTransporte;

        private global::System.String _expoClausulaVta;

        /// <summary>
        /// Last backing field. Most fields above pair with a property of the same name in the
        /// second Primitive Properties region, which holds the change-tracking logic.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _medioPagoTCMontoInteres;

        #endregion

        #region Auditable Properties

        /// <summary>
        /// Always returns null and has no setter or data-member attribute, so this entity exposes
        /// no row-version value through this member.
        /// </summary>
        public global::System.Byte[] RowVersion
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Auto-property with no data-member attribute. It takes no part in DataContract
        /// serialization or change tracking, so a value set before a serialization round trip
        /// arrives as 0.
        /// </summary>
        public global::System.Int64 UsrCreacion { get; set; }

        /// <summary>
        /// Nullable counterpart of UsrCreacion with the same rules, so it arrives as null after a
        /// round trip.
        /// </summary>
        public global::System.Nullable<global::System.Int64> UsrModificacion { get; set; }

        /// <summary>
        /// Not a data member, so after a DataContract round trip it holds DateTime.MinValue.
        /// </summary>
        public global::System.DateTime FechaCreacion { get; set; }

        /// <summary>
        /// Nullable, untracked and not serialized; setting it never raises PropertyChanged.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> FechaModificacion { get; set; }

        /// <summary>
        /// Computed on every read from the cancellation columns and not serialized. It raises no
        /// notification of its own, so a binding to it refreshes only when something re-reads it.
        /// </summary>
        public global::System.String SerieYNumeroFacturaAnulacion
        {
            get
            {
                // Only the number decides. With FacturaAnulacionNumeroInterno null the result is
                // an empty string even when FacturaAnulacionSerieInterna holds text; with a
                // number, both values go to Documento.GetSerieYNumero, and the series may be null.
                if (FacturaAnulacionNumeroInterno.HasValue)
                    return Documento.GetSerieYNumero(FacturaAnulacionSerieInterna, FacturaAnulacionNumeroInterno);
                else
                    return "";
            }
        }

        #endregion
    
        #region ChangeTracking
    
        #region Change Tracking Methods
        /// <summary>
        /// This method is called when PropertyChanged is raised for individual property values 
        /// </summary>
        /// <param name="propertyName">The name of the property whose value has changed</param>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Moves the tracker to Modified for any state except Added and Deleted, so editing a
            // column never undoes either of those states. Reading ChangeTracker here also creates
            // a tracker if none exists.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, and invoking it without this check would
            // throw NullReferenceException.
            if (_propertyChanged != null)
            {
                // Passes this entity as sender along with the raw property name. For the wrapped
                // enum columns that is the t-prefixed name, not the enum property's name.
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This method is called when PropertyChanged is raised for Navigation Properties 
        /// </summary>
        /// <param name="propertyName">The name of the property whose value has changed</param>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Only notifies. Unlike OnPropertyChanged it leaves the tracker state alone, so a
            // navigation change does not by itself mark the entity Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// This event is raised when PropertyChanged is raised for individual property values or Navigation Properties
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            // The event is implemented explicitly, so subscribers must go through an
            // INotifyPropertyChanged reference. The add and remove accessors just forward to the
            // private _propertyChanged delegate.
            add
            {
                _propertyChanged += value;
            }
        
            remove
            {
                _propertyChanged -= value;
            }
        }
        /// <summary>
        /// Private delegate store read by both notification methods. It is not a data member, so
        /// subscriptions are not carried across serialization.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        #endregion

        /// <summary>
        /// This object maintains changes tracking.  This is responsible for creating and maintaining the state of the object.  
        /// </summary>
        [global::System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily created: the first read builds an ObjectChangeTracker and subscribes
                // HandleObjectStateChanging, so every caller, each setter included, gets a
                // non-null tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribes from the outgoing tracker first, so it no longer calls back into
                // this entity after being replaced.
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted here; the next read of ChangeTracker then builds a new tracker
                // through the lazy path above.
                _changeTracker = value;
                if(_changeTracker != null) 
                {
                    // The incoming tracker, such as one supplied while deserializing, is hooked up
                    // so that a transition to Deleted still reaches HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Shared by every setter through the ChangeTracker property. This class touches the field
        /// directly only to create it and to manage the ObjectStateChanging subscription.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// This method is used to delegate the setting of the state of the object to the object itself.
        /// This way the entity can perform actions that are specific to being Added, Modified or Deleted.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to a transition into Deleted; other state changes pass through without
            // action.
            if (e.NewState == ObjectState.Deleted)
            {
                // Virtual and empty in this class, so a delete clears nothing for this entity
                // unless a derived class overrides it.
                ClearNavigationProperties();
            }
        }

    	/// <summary>
    	/// This method is called when an instance of this class is deserialized by the DataContractSerializer
        /// </summary>
        /// <param name="context"></param>
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Set before any data member is read, so IsDeserializing is true while the serializer
            // assigns values.
            IsDeserializing = true;
        }

    	/// <summary>
    	/// This method is called after the instance of this class is deserialized by the DataContractSerializer
        /// </summary>
        /// <param name="context"></param>
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Cleared once every data member has been read.
            IsDeserializing = false;
            // Tracking is turned on only after all values are in place. From here on, guarded key
            // columns reject changes outside the Added state.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// This method is used by the serializer to determine if the object is in the process of being deserialized.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// This method is called from two places:
        /// 1) From HandleObjectStateChanging when the state is set to Deleted.  This is initiated outside the object. 
        /// 2) From the generated code of each concrete class for cascading deletes.  This is initiated from the default delete rule for
        /// the association declared in the CSDL.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    
        /// <summary>
        /// Marks this instance of VWFacturas as deleted.  
        /// You can call this method to delete a parent instance and cascade it to delete its related objects
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Runs as an ObjectStateChanging handler attached to another object. When that object
            // moves to Deleted this entity is marked deleted too; any other transition is ignored.
            if (e.NewState == ObjectState.Deleted)
                this.MarkAsDeleted();
        }
        #endregion
    
    
        #region Primary Key Property
        public override int GetHashCode()
        {
            // Uses the object's default hash, tied to this instance rather than its column values,
            // so editing a key column does not change the hash code.
            return base.GetHashCode();
        }
    
        /// <summary>
        /// Throwing this ErrorDeProgramacionException, prevents use of this property to answer questions like the following: 
        /// You can not use this property to answer questions like this.  How many records were created.  
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMember]
        public global::System.Int64 ID
        {
            get
            {
                // The key spans several columns, so there is no single Int64 to return and any
                // caller gets an ErrorDeProgramacionException. IgnoreDataMember keeps serializers
                // from invoking this getter.
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'VWFacturas' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }

        /// <summary>
        /// Constant false, available without an instance and matching HasOnePropertyID. Generic
        /// callers can check it before touching the throwing ID and IDPropertyName members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Instance form of the same constant false.
        /// </summary>
        public bool HasOnePropertyID
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Throwing this ErrorDeProgramacionException, prevents use of this property to answer questions like the following: 
        /// You can not use this property to answer questions like this.  What is the name of the primary key.  
        /// </summary>
        public string IDPropertyName
        {
            get
            {
                // Throws for the same composite-key reason as ID, so callers must check
                // HasOnePropertyID before asking for a key name.
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'VWFacturas' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
            }
        }
        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDDocumento
        {
            get
            {
                // Returns the field as stored. Getters here never touch the tracker, so reading a
                // column neither creates nor changes tracking state.
                return _iDDocumento;
            }
            set
            {
                // Same-value assignments stop here: setting 42 over a stored 42 records nothing,
                // raises no event and leaves the state as it was.
                if (_iDDocumento != value)
                {
                    // Runs before the field is overwritten, so the tracker receives the old value.
                    // Swapping these two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    _iDDocumento = value;
                    // Called after the store, so handlers that read IDDocumento see the new value.
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDCliente
        {
            get
            {
                return _iDCliente;
            }
            set
            {
                // Lifted comparison on long?: null to null is no change, while null to 7 or 7 to
                // null is a change. Clearing the client is tracked like any other edit.
                if (_iDCliente != value)
                {
                    // When the old value is null, null is what gets recorded as the original.
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }
            set
            {
                // String != compares characters ordinally. "abc" to "ABC" is a change, two
                // separate "abc" instances are not, and null to an empty string is a change.
                if (_clienteNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteNombre", _clienteNombre);
                    _clienteNombre = value;
                    OnPropertyChanged("ClienteNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClienteRetailApellido
        {
            get
            {
                return _clienteRetailApellido;
            }
            set
            {
                if (_clienteRetailApellido != value)
                {
                    // The property name is a hand-typed literal. Renaming ClienteRetailApellido
                    // without updating this literal and the one passed to OnPropertyChanged would
                    // record and announce the change under the old name.
                    ChangeTracker.RecordOriginalValue("ClienteRetailApellido", _clienteRetailApellido);
                    _clienteRetailApellido = value;
                    OnPropertyChanged("ClienteRetailApellido");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClienteEmpresa
        {
            get
            {
                return _clienteEmpresa;
            }
            set
            {
                if (_clienteEmpresa != value)
                {
                    // Non-key string column: unlike the guarded columns, it can change in any
                    // tracker state.
                    ChangeTracker.RecordOriginalValue("ClienteEmpresa", _clienteEmpresa);
                    _clienteEmpresa = value;
                    OnPropertyChanged("ClienteEmpresa");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Suspendida
        {
            get
            {
                return _suspendida;
            }
            set
            {
                if (_suspendida != value)
                {
                    // Key-column guard. With tracking enabled only the Added state lets the value
                    // change; with tracking disabled any state does. An entity with tracking on
                    // and state Modified throws here when Suspendida goes from false to true.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'Suspendida' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    // Key columns skip RecordOriginalValue, since their changes only get through
                    // while Added or untracked.
                    _suspendida = value;
                    // OnPropertyChanged leaves an Added state as it is, so filling in key columns
                    // on a new entity keeps it Added.
                    OnPropertyChanged("Suspendida");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FechaImpresion
        {
            get
            {
                return _fechaImpresion;
            }
            set
            {
                // DateTime? equality compares ticks and ignores DateTimeKind. Replacing a value
                // with the same tick count but a different Kind is not seen as a change; null to a
                // date is.
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime FechaDocumento
        {
            get
            {
                return _fechaDocumento;
            }
            set
            {
                // Non-nullable DateTime. Values one tick (100 nanoseconds) apart already count as
                // a change and are recorded.
                if (_fechaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDocumento", _fechaDocumento);
                    _fechaDocumento = value;
                    OnPropertyChanged("FechaDocumento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDMoneda
        {
            get
            {
                return _iDMoneda;
            }
            set
            {
                // Nullable: null and 0 are different values here, so setting 0 over null is
                // recorded.
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SerieInterna
        {
            get
            {
                return _serieInterna;
            }
            set
            {
                if (_serieInterna != value)
                {
                    // SerieInterna is independent of SerieYNumeroFacturaAnulacion, which reads
                    // only the FacturaAnulacion columns.
                    ChangeTracker.RecordOriginalValue("SerieInterna", _serieInterna);
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> NumeroInterno
        {
            get
            {
                return _numeroInterno;
            }
            set
            {
                // An entity can carry a series with no number; this setter does not require
                // SerieInterna and NumeroInterno to be set together.
                if (_numeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInterno", _numeroInterno);
                    _numeroInterno = value;
                    OnPropertyChanged("NumeroInterno");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SeriePreImpresaVia1
        {
            get
            {
                return _seriePreImpresaVia1;
            }
            set
            {
                if (_seriePreImpresaVia1 != value)
                {
                    // Tracked independently of NumeroPreImpresoVia1. Changing both makes two
                    // RecordOriginalValue calls and raises two PropertyChanged events, in the
                    // order the caller assigns them.
                    ChangeTracker.RecordOriginalValue("SeriePreImpresaVia1", _seriePreImpresaVia1);
                    _seriePreImpresaVia1 = value;
                    OnPropertyChanged("SeriePreImpresaVia1");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> NumeroPreImpresoVia1
        {
            get
            {
                return _numeroPreImpresoVia1;
            }
            set
            {
                if (_numeroPreImpresoVia1 != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImpresoVia1", _numeroPreImpresoVia1);
                    _numeroPreImpresoVia1 = value;
                    OnPropertyChanged("NumeroPreImpresoVia1");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            set
            {
                // Non-nullable and not a key column, so unlike IDVendedor and IDEmpresa it may
                // change on a tracked entity in any state. An unset instance holds 0.
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                if (_sucursalNombre != value)
                {
                    // Not kept in step with IDSucursal: changing IDSucursal leaves this name as it
                    // was.
                    ChangeTracker.RecordOriginalValue("SucursalNombre", _sucursalNombre);
                    _sucursalNombre = value;
                    OnPropertyChanged("SucursalNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDTipoDocumento
        {
            get
            {
                return _iDTipoDocumento;
            }
            set
            {
                // Tracked like the other non-key columns. TipoDocumentoCondicionIVA sits beside it
                // but is neither updated nor tracked when this changes.
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Descuento
        {
            get
            {
                return _descuento;
            }
            set
            {
                // Double comparison: 0.1 + 0.2 gives 0.30000000000000004, which differs from a
                // stored 0.3 and counts as a change. NaN never equals itself, so assigning NaN
                // over NaN also passes this test.
                if (_descuento != value)
                {
                    // Because this is a key column, any such floating-point difference throws on a
                    // tracked entity outside Added, even when the two values differ only in the
                    // last bit.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'Descuento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Monto
        {
            get
            {
                return _monto;
            }
            set
            {
                // Decimal equality ignores scale: 1.0m and 1.00m are equal. Assigning one over the
                // other neither throws nor notifies, and the stored value keeps its old scale.
                if (_monto != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'Monto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal TotalImpuestos
        {
            get
            {
                return _totalImpuestos;
            }
            set
            {
                if (_totalImpuestos != value)
                {
                    // The guard runs before the store, so a rejected change leaves _totalImpuestos
                    // and the tracker untouched; a caller catching the exception still sees the
                    // old value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'TotalImpuestos' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _totalImpuestos = value;
                    OnPropertyChanged("TotalImpuestos");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal TotalDescuentos
        {
            get
            {
                return _totalDescuentos;
            }
            set
            {
                if (_totalDescuentos != value)
                {
                    // To correct this column on a tracked entity in another state, a caller must
                    // first set ChangeTracker.ChangeTrackingEnabled to false. Reassigning the
                    // value already stored is harmless because the equality test above returns
                    // early.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'TotalDescuentos' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _totalDescuentos = value;
                    OnPropertyChanged("TotalDescuentos");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal TotalDescuentosSinIVA
        {
            get
            {
                return _totalDescuentosSinIVA;
            }
            set
            {
                if (_totalDescuentosSinIVA != value)
                {
                    // ChangeTrackingEnabled is read first. The ChangeTracker getter builds a
                    // tracker if none exists, so this guard never meets a null tracker.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'TotalDescuentosSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _totalDescuentosSinIVA = value;
                    OnPropertyChanged("TotalDescuentosSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal TotalFinalIVAInc
        {
            get
            {
                return _totalFinalIVAInc;
            }
            set
            {
                if (_totalFinalIVAInc != value)
                {
                    // After OnDeserializedMethod switches tracking on, this setter accepts a new
                    // value only while the state is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'TotalFinalIVAInc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _totalFinalIVAInc = value;
                    OnPropertyChanged("TotalFinalIVAInc");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Redondeo
        {
            get
            {
                return _redondeo;
            }
            set
            {
                if (_redondeo != value)
                {
                    // Decimal arithmetic is exact for values like these: 0.1m + 0.2m equals 0.3m,
                    // so a recomputed 0.3m over a stored 0.3m is no change, unlike with the
                    // double-typed Descuento.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'Redondeo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _redondeo = value;
                    OnPropertyChanged("Redondeo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Recargo
        {
            get
            {
                return _recargo;
            }
            set
            {
                if (_recargo != value)
                {
                    // Throwing before OnPropertyChanged means a rejected value raises no
                    // PropertyChanged event and the state is not moved to Modified.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'Recargo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _recargo = value;
                    OnPropertyChanged("Recargo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDVendedor
        {
            get
            {
                return _iDVendedor;
            }
            set
            {
                if (_iDVendedor != value)
                {
                    // Unlike IDDocumento and IDSucursal, which record originals and change freely,
                    // this identifier is guarded as a key column, as is VendedorNumero.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'IDVendedor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _iDVendedor = value;
                    OnPropertyChanged("IDVendedor");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VendedorNombreUsuario
        {
            get
            {
                return _vendedorNombreUsuario;
            }
            set
            {
                // Not kept in step with IDVendedor. Because the id is a key column and this name
                // is not, the name can be edited on a tracked entity while the id cannot.
                if (_vendedorNombreUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("VendedorNombreUsuario", _vendedorNombreUsuario);
                    _vendedorNombreUsuario = value;
                    OnPropertyChanged("VendedorNombreUsuario");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UltimaReimpresion
        {
            get
            {
                return _ultimaReimpresion;
            }
            set
            {
                // Nullable date: setting null over a date is recorded with the date as the
                // original, and setting null again afterwards is no change.
                if (_ultimaReimpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimaReimpresion", _ultimaReimpresion);
                    _ultimaReimpresion = value;
                    OnPropertyChanged("UltimaReimpresion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDFacturaLinea
        {
            get
            {
                return _iDFacturaLinea;
            }
            set
            {
                // Null over null short-circuits, so null can be assigned repeatedly without
                // marking anything.
                if (_iDFacturaLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaLinea", _iDFacturaLinea);
                    _iDFacturaLinea = value;
                    OnPropertyChanged("IDFacturaLinea");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> LineaCantidad
        {
            get
            {
                return _lineaCantidad;
            }
            set
            {
                // Lifted double comparison: 2.5 over 2.5 is no change, but 0.0 over null is, since
                // null is not 0.
                if (_lineaCantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCantidad", _lineaCantidad);
                    _lineaCantidad = value;
                    OnPropertyChanged("LineaCantidad");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineaSKUEmpresaCalidadNombre
        {
            get
            {
                return _lineaSKUEmpresaCalidadNombre;
            }
            set
            {
                if (_lineaSKUEmpresaCalidadNombre != value)
                {
                    // Recorded and announced under exactly "LineaSKUEmpresaCalidadNombre", so
                    // PropertyChanged listeners that filter by name must use that literal.
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpresaCalidadNombre", _lineaSKUEmpresaCalidadNombre);
                    _lineaSKUEmpresaCalidadNombre = value;
                    OnPropertyChanged("LineaSKUEmpresaCalidadNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineaSKUEmpersaCodigoBarras
        {
            get
            {
                return _lineaSKUEmpersaCodigoBarras;
            }
            set
            {
                if (_lineaSKUEmpersaCodigoBarras != value)
                {
                    // The literals passed to the tracker and the event match the property spelling
                    // as written, "LineaSKUEmpersaCodigoBarras". A listener keyed on any other
                    // spelling will not see this change.
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpersaCodigoBarras", _lineaSKUEmpersaCodigoBarras);
                    _lineaSKUEmpersaCodigoBarras = value;
                    OnPropertyChanged("LineaSKUEmpersaCodigoBarras");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineaProductoNombre
        {
            get
            {
                return _lineaProductoNombre;
            }
            set
            {
                if (_lineaProductoNombre != value)
                {
                    // The setter does not normalise null to an empty string, so both survive as
                    // distinct stored values.
                    ChangeTracker.RecordOriginalValue("LineaProductoNombre", _lineaProductoNombre);
                    _lineaProductoNombre = value;
                    OnPropertyChanged("LineaProductoNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LienaTalleValor1
        {
            get
            {
                return _lienaTalleValor1;
            }
            set
            {
                if (_lienaTalleValor1 != value)
                {
                    // The three LienaTalleValor columns are tracked separately. Assigning all
                    // three in one pass records three originals and raises three events, one per
                    // column.
                    ChangeTracker.RecordOriginalValue("LienaTalleValor1", _lienaTalleValor1);
                    _lienaTalleValor1 = value;
                    OnPropertyChanged("LienaTalleValor1");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LienaTalleValor2
        {
            get
            {
                return _lienaTalleValor2;
            }
            set
            {
                if (_lienaTalleValor2 != value)
                {
                    ChangeTracker.RecordOriginalValue("LienaTalleValor2", _lienaTalleValor2);
                    _lienaTalleValor2 = value;
                    OnPropertyChanged("LienaTalleValor2");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LienaTalleValor3
        {
            get
            {
                return _lienaTalleValor3;
            }
            set
            {
                if (_lienaTalleValor3 != value)
                {
                    ChangeTracker.RecordOriginalValue("LienaTalleValor3", _lienaTalleValor3);
                    _lienaTalleValor3 = value;
                    OnPropertyChanged("LienaTalleValor3");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> TotalLinea
        {
            get
            {
                return _totalLinea;
            }
            set
            {
                // Nullable decimal: null and 0m are different, so no total and a zero total are
                // told apart, while 5.0m over 5m is still no change.
                if (_totalLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalLinea", _totalLinea);
                    _totalLinea = value;
                    OnPropertyChanged("TotalLinea");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TextoLinea
        {
            get
            {
                return _textoLinea;
            }
            set
            {
                if (_textoLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoLinea", _textoLinea);
                    _textoLinea = value;
                    OnPropertyChanged("TextoLinea");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> LineaSKUEmpresaEsSaldo
        {
            get
            {
                return _lineaSKUEmpresaEsSaldo;
            }
            set
            {
                // Three states, null, false and true. Null to false counts as a change and is
                // recorded with null as the original.
                if (_lineaSKUEmpresaEsSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpresaEsSaldo", _lineaSKUEmpresaEsSaldo);
                    _lineaSKUEmpresaEsSaldo = value;
                    OnPropertyChanged("LineaSKUEmpresaEsSaldo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> tMedioPagoTipo
        {
            get
            {
                return _tMedioPagoTipo;
            }
            set
            {
                // Changing this raw value changes what MedioPagoTipo returns, but the only event
                // raised names "tMedioPagoTipo", so bindings to MedioPagoTipo get no notification
                // of their own.
                if (_tMedioPagoTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tMedioPagoTipo", _tMedioPagoTipo);
                    _tMedioPagoTipo = value;
                    OnPropertyChanged("tMedioPagoTipo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MedioPagoMonto
        {
            get
            {
                return _medioPagoMonto;
            }
            set
            {
                // No conversion against MedioPagoValorCotizacion or any currency id happens here;
                // the amount is stored exactly as assigned.
                if (_medioPagoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoMonto", _medioPagoMonto);
                    _medioPagoMonto = value;
                    OnPropertyChanged("MedioPagoMonto");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoDescripcion
        {
            get
            {
                return _medioPagoDescripcion;
            }
            set
            {
                if (_medioPagoDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoDescripcion", _medioPagoDescripcion);
                    _medioPagoDescripcion = value;
                    OnPropertyChanged("MedioPagoDescripcion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDValeAutogenerado
        {
            get
            {
                return _iDValeAutogenerado;
            }
            set
            {
                // The ValeAutogenerado columns have independent setters. Clearing this id does not
                // clear the amount, series, number or due date stored beside it.
                if (_iDValeAutogenerado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeAutogenerado", _iDValeAutogenerado);
                    _iDValeAutogenerado = value;
                    OnPropertyChanged("IDValeAutogenerado");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ValeAutogeneradoMontoIVAInc
        {
            get
            {
                return _valeAutogeneradoMontoIVAInc;
            }
            set
            {
                // Stored separately from ValeAutogeneradoMontoSinIVA, and neither setter derives
                // one from the other. A caller changing one amount must also set the other if the
                // two are to agree.
                if (_valeAutogeneradoMontoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoMontoIVAInc", _valeAutogeneradoMontoIVAInc);
                    _valeAutogeneradoMontoIVAInc = value;
                    OnPropertyChanged("ValeAutogeneradoMontoIVAInc");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ValeAutogeneradoSerieInterna
        {
            get
            {
                return _valeAutogeneradoSerieInterna;
            }
            set
            {
                if (_valeAutogeneradoSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoSerieInterna", _valeAutogeneradoSerieInterna);
                    _valeAutogeneradoSerieInterna = value;
                    OnPropertyChanged("ValeAutogeneradoSerieInterna");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ValeAutogeneradoNumeroInterno
        {
            get
            {
                return _valeAutogeneradoNumeroInterno;
            }
            set
            {
                if (_valeAutogeneradoNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoNumeroInterno", _valeAutogeneradoNumeroInterno);
                    _valeAutogeneradoNumeroInterno = value;
                    OnPropertyChanged("ValeAutogeneradoNumeroInterno");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDValeVendido
        {
            get
            {
                return _iDValeVendido;
            }
            set
            {
                // Every ValeVendido column is nullable, so all of them can be null together.
                if (_iDValeVendido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeVendido", _iDValeVendido);
                    _iDValeVendido = value;
                    OnPropertyChanged("IDValeVendido");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ValeVendidoMontoIVAInc
        {
            get
            {
                return _valeVendidoMontoIVAInc;
            }
            set
            {
                if (_valeVendidoMontoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoMontoIVAInc", _valeVendidoMontoIVAInc);
                    _valeVendidoMontoIVAInc = value;
                    OnPropertyChanged("ValeVendidoMontoIVAInc");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ValeVendidoSerieInterna
        {
            get
            {
                return _valeVendidoSerieInterna;
            }
            set
            {
                if (_valeVendidoSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoSerieInterna", _valeVendidoSerieInterna);
                    _valeVendidoSerieInterna = value;
                    OnPropertyChanged("ValeVendidoSerieInterna");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ValeVendidoNumeroInterno
        {
            get
            {
                return _valeVendidoNumeroInterno;
            }
            set
            {
                if (_valeVendidoNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoNumeroInterno", _valeVendidoNumeroInterno);
                    _valeVendidoNumeroInterno = value;
                    OnPropertyChanged("ValeVendidoNumeroInterno");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 tTipoFactura
        {
            get
            {
                return _tTipoFactura;
            }
            set
            {
                if (_tTipoFactura != value)
                {
                    // Tipo is derived from this key column, so on a tracked entity outside Added,
                    // Tipo cannot change either. The event names "tTipoFactura", not "Tipo".
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'tTipoFactura' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _tTipoFactura = value;
                    OnPropertyChanged("tTipoFactura");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDPOS
        {
            get
            {
                return _iDPOS;
            }
            set
            {
                // Nullable and non-key, whereas POSNumero is a guarded key, so IDPOS may change on
                // a tracked entity while POSNumero may not.
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> MedioPagoID
        {
            get
            {
                return _medioPagoID;
            }
            set
            {
                if (_medioPagoID != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoID", _medioPagoID);
                    _medioPagoID = value;
                    OnPropertyChanged("MedioPagoID");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                // Free text compared ordinally: trailing whitespace counts, so "ok" to "ok " is
                // recorded as a change.
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NumRegImpositivo
        {
            get
            {
                return _numRegImpositivo;
            }
            set
            {
                // Separate from NroRegImpositivoSucursal and EmpresaNroRegistroImpositivo; each of
                // the three is tracked on its own and none is copied into another.
                if (_numRegImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NumRegImpositivo", _numRegImpositivo);
                    _numRegImpositivo = value;
                    OnPropertyChanged("NumRegImpositivo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Mensaje
        {
            get
            {
                return _mensaje;
            }
            set
            {
                if (_mensaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                if (_empresaNombre != value)
                {
                    // A string key column: "abc" to "ABC" differs ordinally and throws on a
                    // tracked entity outside Added, and so does null to an empty string.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'EmpresaNombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _empresaNombre = value;
                    OnPropertyChanged("EmpresaNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NroRegImpositivoSucursal
        {
            get
            {
                return _nroRegImpositivoSucursal;
            }
            set
            {
                if (_nroRegImpositivoSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("NroRegImpositivoSucursal", _nroRegImpositivoSucursal);
                    _nroRegImpositivoSucursal = value;
                    OnPropertyChanged("NroRegImpositivoSucursal");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalDireccionCalle
        {
            get
            {
                return _sucursalDireccionCalle;
            }
            set
            {
                // The address parts are three separately tracked columns; nothing here joins or
                // validates them together.
                if (_sucursalDireccionCalle != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDireccionCalle", _sucursalDireccionCalle);
                    _sucursalDireccionCalle = value;
                    OnPropertyChanged("SucursalDireccionCalle");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalDireccionNumero
        {
            get
            {
                return _sucursalDireccionNumero;
            }
            set
            {
                if (_sucursalDireccionNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDireccionNumero", _sucursalDireccionNumero);
                    _sucursalDireccionNumero = value;
                    OnPropertyChanged("SucursalDireccionNumero");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalDireccionApto
        {
            get
            {
                return _sucursalDireccionApto;
            }
            set
            {
                if (_sucursalDireccionApto != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDireccionApto", _sucursalDireccionApto);
                    _sucursalDireccionApto = value;
                    OnPropertyChanged("SucursalDireccionApto");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CajeroNombre
        {
            get
            {
                return _cajeroNombre;
            }
            set
            {
                if (_cajeroNombre != value)
                {
                    // CajeroNombre, CajeroApellido and CajeroNumero are all guarded keys, so none
                    // of them can be corrected on a tracked entity outside Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'CajeroNombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _cajeroNombre = value;
                    OnPropertyChanged("CajeroNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CajeroNumero
        {
            get
            {
                return _cajeroNumero;
            }
            set
            {
                if (_cajeroNumero != value)
                {
                    // Int64 key with a default of 0, fixed once tracking is on outside Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'CajeroNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _cajeroNumero = value;
                    OnPropertyChanged("CajeroNumero");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 VendedorNumero
        {
            get
            {
                return _vendedorNumero;
            }
            set
            {
                if (_vendedorNumero != value)
                {
                    // Guarded like IDVendedor, whereas VendedorNombreUsuario records an original
                    // and stays editable.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'VendedorNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _vendedorNumero = value;
                    OnPropertyChanged("VendedorNumero");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 POSNumero
        {
            get
            {
                return _pOSNumero;
            }
            set
            {
                if (_pOSNumero != value)
                {
                    // Int32 key column. Assigning it from a long requires an explicit cast, which
                    // in an unchecked context wraps values above 2,147,483,647.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'POSNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _pOSNumero = value;
                    OnPropertyChanged("POSNumero");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TarjetaFidelizacionNombre
        {
            get
            {
                return _tarjetaFidelizacionNombre;
            }
            set
            {
                if (_tarjetaFidelizacionNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidelizacionNombre", _tarjetaFidelizacionNombre);
                    _tarjetaFidelizacionNombre = value;
                    OnPropertyChanged("TarjetaFidelizacionNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> TarjetaFidelizacionPuntos
        {
            get
            {
                return _tarjetaFidelizacionPuntos;
            }
            set
            {
                // Nullable decimal: 0m over null is a change, while 10m over 10.0m is not.
                if (_tarjetaFidelizacionPuntos != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidelizacionPuntos", _tarjetaFidelizacionPuntos);
                    _tarjetaFidelizacionPuntos = value;
                    OnPropertyChanged("TarjetaFidelizacionPuntos");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> LineaPrecioUnitario
        {
            get
            {
                return _lineaPrecioUnitario;
            }
            set
            {
                // Stored as given; nothing here multiplies it by LineaCantidad or checks it
                // against TotalLinea.
                if (_lineaPrecioUnitario != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaPrecioUnitario", _lineaPrecioUnitario);
                    _lineaPrecioUnitario = value;
                    OnPropertyChanged("LineaPrecioUnitario");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> LineaDescuento
        {
            get
            {
                return _lineaDescuento;
            }
            set
            {
                // Nullable decimal, while the header-level Descuento is a non-nullable double.
                // Moving a value between them needs conversion, and casting a NaN or an
                // out-of-range double to decimal throws OverflowException.
                if (_lineaDescuento != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuento", _lineaDescuento);
                    _lineaDescuento = value;
                    OnPropertyChanged("LineaDescuento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> LineaIDFacturaOrigenVenta
        {
            get
            {
                return _lineaIDFacturaOrigenVenta;
            }
            set
            {
                if (_lineaIDFacturaOrigenVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaIDFacturaOrigenVenta", _lineaIDFacturaOrigenVenta);
                    _lineaIDFacturaOrigenVenta = value;
                    OnPropertyChanged("LineaIDFacturaOrigenVenta");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> LineaCambiarPrecio
        {
            get
            {
                return _lineaCambiarPrecio;
            }
            set
            {
                // The setter keeps null distinct from false. A caller testing with == true or
                // GetValueOrDefault() treats null the same as false.
                if (_lineaCambiarPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCambiarPrecio", _lineaCambiarPrecio);
                    _lineaCambiarPrecio = value;
                    OnPropertyChanged("LineaCambiarPrecio");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> LineaCambiarDescripcion
        {
            get
            {
                return _lineaCambiarDescripcion;
            }
            set
            {
                if (_lineaCambiarDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCambiarDescripcion", _lineaCambiarDescripcion);
                    _lineaCambiarDescripcion = value;
                    OnPropertyChanged("LineaCambiarDescripcion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> LineaImpuesto
        {
            get
            {
                return _lineaImpuesto;
            }
            set
            {
                if (_lineaImpuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaImpuesto", _lineaImpuesto);
                    _lineaImpuesto = value;
                    OnPropertyChanged("LineaImpuesto");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MedioPagoValeMontoIVAInc
        {
            get
            {
                return _medioPagoValeMontoIVAInc;
            }
            set
            {
                if (_medioPagoValeMontoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeMontoIVAInc", _medioPagoValeMontoIVAInc);
                    _medioPagoValeMontoIVAInc = value;
                    OnPropertyChanged("MedioPagoValeMontoIVAInc");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MedioPagoValeTasaImpuestoIVA
        {
            get
            {
                return _medioPagoValeTasaImpuestoIVA;
            }
            set
            {
                // A missing rate is null, not 0.0, so setting 0.0 over null is recorded as a
                // change.
                if (_medioPagoValeTasaImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeTasaImpuestoIVA", _medioPagoValeTasaImpuestoIVA);
                    _medioPagoValeTasaImpuestoIVA = value;
                    OnPropertyChanged("MedioPagoValeTasaImpuestoIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTipoNombre
        {
            get
            {
                return _medioPagoTipoNombre;
            }
            set
            {
                // Text kept separately from tMedioPagoTipo. Changing the raw type does not update
                // this name, and the reverse is also true.
                if (_medioPagoTipoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTipoNombre", _medioPagoTipoNombre);
                    _medioPagoTipoNombre = value;
                    OnPropertyChanged("MedioPagoTipoNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> MedioPagoTCNroTarjetaCredito
        {
            get
            {
                return _medioPagoTCNroTarjetaCredito;
            }
            set
            {
                // Stored as a nullable long, so the setter compares numbers, not text: two inputs
                // that parse to the same long are no change.
                if (_medioPagoTCNroTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNroTarjetaCredito", _medioPagoTCNroTarjetaCredito);
                    _medioPagoTCNroTarjetaCredito = value;
                    OnPropertyChanged("MedioPagoTCNroTarjetaCredito");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MedioPagoTCLote
        {
            get
            {
                return _medioPagoTCLote;
            }
            set
            {
                if (_medioPagoTCLote != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCLote", _medioPagoTCLote);
                    _medioPagoTCLote = value;
                    OnPropertyChanged("MedioPagoTCLote");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCNroDocIdentidad
        {
            get
            {
                return _medioPagoTCNroDocIdentidad;
            }
            set
            {
                if (_medioPagoTCNroDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNroDocIdentidad", _medioPagoTCNroDocIdentidad);
                    _medioPagoTCNroDocIdentidad = value;
                    OnPropertyChanged("MedioPagoTCNroDocIdentidad");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCTitularTarjeta
        {
            get
            {
                return _medioPagoTCTitularTarjeta;
            }
            set
            {
                if (_medioPagoTCTitularTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCTitularTarjeta", _medioPagoTCTitularTarjeta);
                    _medioPagoTCTitularTarjeta = value;
                    OnPropertyChanged("MedioPagoTCTitularTarjeta");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCNumeroTicket
        {
            get
            {
                return _medioPagoTCNumeroTicket;
            }
            set
            {
                if (_medioPagoTCNumeroTicket != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNumeroTicket", _medioPagoTCNumeroTicket);
                    _medioPagoTCNumeroTicket = value;
                    OnPropertyChanged("MedioPagoTCNumeroTicket");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CajeroApellido
        {
            get
            {
                return _cajeroApellido;
            }
            set
            {
                if (_cajeroApellido != value)
                {
                    // Guarded key string like CajeroNombre, so a tracked entity outside Added
                    // throws here even for an edit that only changes letter case.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'CajeroApellido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _cajeroApellido = value;
                    OnPropertyChanged("CajeroApellido");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VendedorApellido
        {
            get
            {
                return _vendedorApellido;
            }
            set
            {
                if (_vendedorApellido != value)
                {
                    // Key strings treat null and empty as different, so replacing an empty value
                    // with null on a tracked entity outside Added also throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'VendedorApellido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _vendedorApellido = value;
                    OnPropertyChanged("VendedorApellido");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValeAutogeneradoVencimiento
        {
            get
            {
                return _valeAutogeneradoVencimiento;
            }
            set
            {
                // Not checked against FechaDocumento or any other date; any DateTime value is
                // accepted.
                if (_valeAutogeneradoVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoVencimiento", _valeAutogeneradoVencimiento);
                    _valeAutogeneradoVencimiento = value;
                    OnPropertyChanged("ValeAutogeneradoVencimiento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValeVendidoVencimiento
        {
            get
            {
                return _valeVendidoVencimiento;
            }
            set
            {
                if (_valeVendidoVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoVencimiento", _valeVendidoVencimiento);
                    _valeVendidoVencimiento = value;
                    OnPropertyChanged("ValeVendidoVencimiento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ValeAutogeneradoMontoSinIVA
        {
            get
            {
                return _valeAutogeneradoMontoSinIVA;
            }
            set
            {
                if (_valeAutogeneradoMontoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoMontoSinIVA", _valeAutogeneradoMontoSinIVA);
                    _valeAutogeneradoMontoSinIVA = value;
                    OnPropertyChanged("ValeAutogeneradoMontoSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ValeVendidoMontoSinIVA
        {
            get
            {
                return _valeVendidoMontoSinIVA;
            }
            set
            {
                if (_valeVendidoMontoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoMontoSinIVA", _valeVendidoMontoSinIVA);
                    _valeVendidoMontoSinIVA = value;
                    OnPropertyChanged("ValeVendidoMontoSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MedioPagoValeMontoSinIVA
        {
            get
            {
                return _medioPagoValeMontoSinIVA;
            }
            set
            {
                // Neither this nor MedioPagoValeMontoIVAInc is derived from
                // MedioPagoValeTasaImpuestoIVA here; the three are stored and tracked
                // independently.
                if (_medioPagoValeMontoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeMontoSinIVA", _medioPagoValeMontoSinIVA);
                    _medioPagoValeMontoSinIVA = value;
                    OnPropertyChanged("MedioPagoValeMontoSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCNombreTarjeta
        {
            get
            {
                return _medioPagoTCNombreTarjeta;
            }
            set
            {
                if (_medioPagoTCNombreTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNombreTarjeta", _medioPagoTCNombreTarjeta);
                    _medioPagoTCNombreTarjeta = value;
                    OnPropertyChanged("MedioPagoTCNombreTarjeta");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MedioPagoTCCuotasPlan
        {
            get
            {
                return _medioPagoTCCuotasPlan;
            }
            set
            {
                // Nullable int with no bounds enforced: 0 and null are distinct, and negative
                // values are stored as given.
                if (_medioPagoTCCuotasPlan != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCuotasPlan", _medioPagoTCCuotasPlan);
                    _medioPagoTCCuotasPlan = value;
                    OnPropertyChanged("MedioPagoTCCuotasPlan");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Manual
        {
            get
            {
                return _manual;
            }
            set
            {
                if (_manual != value)
                {
                    // Bool key column: false to true on a tracked entity outside Added throws,
                    // while assigning the current value does nothing.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'Manual' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _manual = value;
                    OnPropertyChanged("Manual");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalCodigoValidacionTC
        {
            get
            {
                return _sucursalCodigoValidacionTC;
            }
            set
            {
                if (_sucursalCodigoValidacionTC != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalCodigoValidacionTC", _sucursalCodigoValidacionTC);
                    _sucursalCodigoValidacionTC = value;
                    OnPropertyChanged("SucursalCodigoValidacionTC");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EmpresaNroRegistroImpositivo
        {
            get
            {
                return _empresaNroRegistroImpositivo;
            }
            set
            {
                if (_empresaNroRegistroImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpresaNroRegistroImpositivo", _empresaNroRegistroImpositivo);
                    _empresaNroRegistroImpositivo = value;
                    OnPropertyChanged("EmpresaNroRegistroImpositivo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FacturaAnulacionSerieInterna
        {
            get
            {
                return _facturaAnulacionSerieInterna;
            }
            set
            {
                // Feeds SerieYNumeroFacturaAnulacion only when FacturaAnulacionNumeroInterno has a
                // value, and no event is raised for that computed property when this changes.
                if (_facturaAnulacionSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionSerieInterna", _facturaAnulacionSerieInterna);
                    _facturaAnulacionSerieInterna = value;
                    OnPropertyChanged("FacturaAnulacionSerieInterna");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> FacturaAnulacionNumeroInterno
        {
            get
            {
                return _facturaAnulacionNumeroInterno;
            }
            set
            {
                // Switching between null and a value here flips SerieYNumeroFacturaAnulacion
                // between an empty string and Documento.GetSerieYNumero's result. For example,
                // setting 15 over null replaces the empty string with the result for the series
                // and 15.
                if (_facturaAnulacionNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionNumeroInterno", _facturaAnulacionNumeroInterno);
                    _facturaAnulacionNumeroInterno = value;
                    OnPropertyChanged("FacturaAnulacionNumeroInterno");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalTelefono1
        {
            get
            {
                return _sucursalTelefono1;
            }
            set
            {
                if (_sucursalTelefono1 != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalTelefono1", _sucursalTelefono1);
                    _sucursalTelefono1 = value;
                    OnPropertyChanged("SucursalTelefono1");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SucursalTelefono2
        {
            get
            {
                return _sucursalTelefono2;
            }
            set
            {
                if (_sucursalTelefono2 != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalTelefono2", _sucursalTelefono2);
                    _sucursalTelefono2 = value;
                    OnPropertyChanged("SucursalTelefono2");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> MedioPagoValeID
        {
            get
            {
                return _medioPagoValeID;
            }
            set
            {
                if (_medioPagoValeID != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeID", _medioPagoValeID);
                    _medioPagoValeID = value;
                    OnPropertyChanged("MedioPagoValeID");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> MedioPagoTCCodigoAutorizacionExterna
        {
            get
            {
                return _medioPagoTCCodigoAutorizacionExterna;
            }
            set
            {
                // Lifted bool? equality: true over true is no change, while null over false is a
                // change.
                if (_medioPagoTCCodigoAutorizacionExterna != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCodigoAutorizacionExterna", _medioPagoTCCodigoAutorizacionExterna);
                    _medioPagoTCCodigoAutorizacionExterna = value;
                    OnPropertyChanged("MedioPagoTCCodigoAutorizacionExterna");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ValeVendidoComentarios
        {
            get
            {
                return _valeVendidoComentarios;
            }
            set
            {
                if (_valeVendidoComentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoComentarios", _valeVendidoComentarios);
                    _valeVendidoComentarios = value;
                    OnPropertyChanged("ValeVendidoComentarios");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal TotalNetoSinIVA
        {
            get
            {
                return _totalNetoSinIVA;
            }
            set
            {
                if (_totalNetoSinIVA != value)
                {
                    // Decimal key column. 100m and 100.00m compare equal, so reassigning a total
                    // recomputed with a different scale does not throw, even on a tracked entity.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'TotalNetoSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _totalNetoSinIVA = value;
                    OnPropertyChanged("TotalNetoSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCAutorizacion
        {
            get
            {
                return _medioPagoTCAutorizacion;
            }
            set
            {
                if (_medioPagoTCAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCAutorizacion", _medioPagoTCAutorizacion);
                    _medioPagoTCAutorizacion = value;
                    OnPropertyChanged("MedioPagoTCAutorizacion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VersionApp
        {
            get
            {
                return _versionApp;
            }
            set
            {
                // An ordinary tracked column, unlike the untracked audit properties UsrCreacion
                // and FechaCreacion; changing it requests the Modified state.
                if (_versionApp != value)
                {
                    ChangeTracker.RecordOriginalValue("VersionApp", _versionApp);
                    _versionApp = value;
                    OnPropertyChanged("VersionApp");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClienteNroDocumento
        {
            get
            {
                return _clienteNroDocumento;
            }
            set
            {
                // Kept as text, so leading zeros survive: "007" and "7" are different values, and
                // replacing one with the other is recorded.
                if (_clienteNroDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteNroDocumento", _clienteNroDocumento);
                    _clienteNroDocumento = value;
                    OnPropertyChanged("ClienteNroDocumento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MedioPagoValorCotizacion
        {
            get
            {
                return _medioPagoValorCotizacion;
            }
            set
            {
                // Nullable and editable on a tracked entity, while the header ValorCotizacion is a
                // non-nullable guarded key.
                if (_medioPagoValorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValorCotizacion", _medioPagoValorCotizacion);
                    _medioPagoValorCotizacion = value;
                    OnPropertyChanged("MedioPagoValorCotizacion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCCodigoTarjeta
        {
            get
            {
                return _medioPagoTCCodigoTarjeta;
            }
            set
            {
                if (_medioPagoTCCodigoTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCodigoTarjeta", _medioPagoTCCodigoTarjeta);
                    _medioPagoTCCodigoTarjeta = value;
                    OnPropertyChanged("MedioPagoTCCodigoTarjeta");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> tClienteCondicionIVA
        {
            get
            {
                return _tClienteCondicionIVA;
            }
            set
            {
                // Direct assignments and ClienteCondicionIVA's setter both land here, so the raw
                // name is what gets recorded and announced. Assigning the enum member whose value
                // equals the stored int does nothing.
                if (_tClienteCondicionIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("tClienteCondicionIVA", _tClienteCondicionIVA);
                    _tClienteCondicionIVA = value;
                    OnPropertyChanged("tClienteCondicionIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ClienteIDTipoDocIdentidad
        {
            get
            {
                return _clienteIDTipoDocIdentidad;
            }
            set
            {
                if (_clienteIDTipoDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteIDTipoDocIdentidad", _clienteIDTipoDocIdentidad);
                    _clienteIDTipoDocIdentidad = value;
                    OnPropertyChanged("ClienteIDTipoDocIdentidad");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                if (_direccion != value)
                {
                    ChangeTracker.RecordOriginalValue("Direccion", _direccion);
                    _direccion = value;
                    OnPropertyChanged("Direccion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ValorCotizacion
        {
            get
            {
                return _valorCotizacion;
            }
            set
            {
                if (_valorCotizacion != value)
                {
                    // Key column with no range check: 0m or a negative value is stored if assigned
                    // while Added or untracked.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'ValorCotizacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> FacturaAnulacionID
        {
            get
            {
                return _facturaAnulacionID;
            }
            set
            {
                // Independent of the FacturaAnulacion series and number.
                // SerieYNumeroFacturaAnulacion ignores this id and looks only at the number.
                if (_facturaAnulacionID != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionID", _facturaAnulacionID);
                    _facturaAnulacionID = value;
                    OnPropertyChanged("FacturaAnulacionID");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDArqueoApertura
        {
            get
            {
                return _iDArqueoApertura;
            }
            set
            {
                // Non-nullable but not a key column, so it records an original and may change in
                // any tracker state; it holds 0 until set.
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> IDCajaAcumula
        {
            get
            {
                return _iDCajaAcumula;
            }
            set
            {
                // Nullable. CajaAcumulaNombre is a separately tracked column and is not cleared
                // when this becomes null.
                if (_iDCajaAcumula != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajaAcumula", _iDCajaAcumula);
                    _iDCajaAcumula = value;
                    OnPropertyChanged("IDCajaAcumula");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CajaAcumulaNombre
        {
            get
            {
                return _cajaAcumulaNombre;
            }
            set
            {
                if (_cajaAcumulaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("CajaAcumulaNombre", _cajaAcumulaNombre);
                    _cajaAcumulaNombre = value;
                    OnPropertyChanged("CajaAcumulaNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DescuentoTotalUsuarioSinIVA
        {
            get
            {
                return _descuentoTotalUsuarioSinIVA;
            }
            set
            {
                if (_descuentoTotalUsuarioSinIVA != value)
                {
                    // Each DescuentoTotal column is guarded separately. A rejected assignment to
                    // one does not roll back others already assigned in the same pass.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'DescuentoTotalUsuarioSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuentoTotalUsuarioSinIVA = value;
                    OnPropertyChanged("DescuentoTotalUsuarioSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DescuentoTotalPromoFinancierasIVAInc
        {
            get
            {
                return _descuentoTotalPromoFinancierasIVAInc;
            }
            set
            {
                if (_descuentoTotalPromoFinancierasIVAInc != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'DescuentoTotalPromoFinancierasIVAInc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuentoTotalPromoFinancierasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoFinancierasIVAInc");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DescuentoTotalPromoReglasSinIVA
        {
            get
            {
                return _descuentoTotalPromoReglasSinIVA;
            }
            set
            {
                if (_descuentoTotalPromoReglasSinIVA != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'DescuentoTotalPromoReglasSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuentoTotalPromoReglasSinIVA = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasSinIVA");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DescuentoTotalPromoReglasIVAInc
        {
            get
            {
                return _descuentoTotalPromoReglasIVAInc;
            }
            set
            {
                if (_descuentoTotalPromoReglasIVAInc != value)
                {
                    // The SinIVA and IVAInc variants are stored side by side with no derivation
                    // between them in this class; setting one does not update the other.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'DescuentoTotalPromoReglasIVAInc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuentoTotalPromoReglasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasIVAInc");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double DescuentoPromoReglas
        {
            get
            {
                return _descuentoPromoReglas;
            }
            set
            {
                if (_descuentoPromoReglas != value)
                {
                    // Double key column: a value recomputed by floating-point arithmetic that
                    // differs in its last bit from the stored one counts as a change and throws on
                    // a tracked entity outside Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'DescuentoPromoReglas' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuentoPromoReglas = value;
                    OnPropertyChanged("DescuentoPromoReglas");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double DescuentoTotalPorcentaje
        {
            get
            {
                return _descuentoTotalPorcentaje;
            }
            set
            {
                if (_descuentoTotalPorcentaje != value)
                {
                    // No range check: 150.0 or -5.0 is stored if assigned while Added or
                    // untracked.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'DescuentoTotalPorcentaje' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _descuentoTotalPorcentaje = value;
                    OnPropertyChanged("DescuentoTotalPorcentaje");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> LineaDescuentoPromoReglas
        {
            get
            {
                return _lineaDescuentoPromoReglas;
            }
            set
            {
                // Nullable and editable on a tracked entity, while the header DescuentoPromoReglas
                // is a non-nullable guarded key.
                if (_lineaDescuentoPromoReglas != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuentoPromoReglas", _lineaDescuentoPromoReglas);
                    _lineaDescuentoPromoReglas = value;
                    OnPropertyChanged("LineaDescuentoPromoReglas");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double FactorPuntosGeneradosPromociones
        {
            get
            {
                return _factorPuntosGeneradosPromociones;
            }
            set
            {
                if (_factorPuntosGeneradosPromociones != value)
                {
                    // Double key column with a default of 0.0. As with Descuento, a tracked entity
                    // outside Added rejects any differing value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'FactorPuntosGeneradosPromociones' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _factorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("FactorPuntosGeneradosPromociones");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> LineaFactorPuntosGeneradosPromociones
        {
            get
            {
                return _lineaFactorPuntosGeneradosPromociones;
            }
            set
            {
                if (_lineaFactorPuntosGeneradosPromociones != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaFactorPuntosGeneradosPromociones", _lineaFactorPuntosGeneradosPromociones);
                    _lineaFactorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("LineaFactorPuntosGeneradosPromociones");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MedioPagoTCCodComercio
        {
            get
            {
                return _medioPagoTCCodComercio;
            }
            set
            {
                if (_medioPagoTCCodComercio != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCodComercio", _medioPagoTCCodComercio);
                    _medioPagoTCCodComercio = value;
                    OnPropertyChanged("MedioPagoTCCodComercio");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MedioPagoTCEsDebito
        {
            get
            {
                return _medioPagoTCEsDebito;
            }
            set
            {
                // Compared by value, so 0 over null and 2 over 1 are each recorded as a change.
                if (_medioPagoTCEsDebito != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCEsDebito", _medioPagoTCEsDebito);
                    _medioPagoTCEsDebito = value;
                    OnPropertyChanged("MedioPagoTCEsDebito");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TerminoPagoDescripcion
        {
            get
            {
                return _terminoPagoDescripcion;
            }
            set
            {
                // The TerminoPago columns are plain tracked columns with no cross-checks;
                // TerminoPagoMonto and TerminoPagoValorCotizacion are never combined here.
                if (_terminoPagoDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoDescripcion", _terminoPagoDescripcion);
                    _terminoPagoDescripcion = value;
                    OnPropertyChanged("TerminoPagoDescripcion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> TerminoPagoMonto
        {
            get
            {
                return _terminoPagoMonto;
            }
            set
            {
                if (_terminoPagoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoMonto", _terminoPagoMonto);
                    _terminoPagoMonto = value;
                    OnPropertyChanged("TerminoPagoMonto");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> TerminoPagoValorCotizacion
        {
            get
            {
                return _terminoPagoValorCotizacion;
            }
            set
            {
                if (_terminoPagoValorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoValorCotizacion", _terminoPagoValorCotizacion);
                    _terminoPagoValorCotizacion = value;
                    OnPropertyChanged("TerminoPagoValorCotizacion");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TerminoPagoTerminoPagoCodigo
        {
            get
            {
                return _terminoPagoTerminoPagoCodigo;
            }
            set
            {
                if (_terminoPagoTerminoPagoCodigo != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoTerminoPagoCodigo", _terminoPagoTerminoPagoCodigo);
                    _terminoPagoTerminoPagoCodigo = value;
                    OnPropertyChanged("TerminoPagoTerminoPagoCodigo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TerminoPagoTerminoPagoNombre
        {
            get
            {
                return _terminoPagoTerminoPagoNombre;
            }
            set
            {
                if (_terminoPagoTerminoPagoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoTerminoPagoNombre", _terminoPagoTerminoPagoNombre);
                    _terminoPagoTerminoPagoNombre = value;
                    OnPropertyChanged("TerminoPagoTerminoPagoNombre");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TerminoPagoIDTerminoPago
        {
            get
            {
                return _terminoPagoIDTerminoPago;
            }
            set
            {
                if (_terminoPagoIDTerminoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoIDTerminoPago", _terminoPagoIDTerminoPago);
                    _terminoPagoIDTerminoPago = value;
                    OnPropertyChanged("TerminoPagoIDTerminoPago");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TerminoPagoIDMoneda
        {
            get
            {
                return _terminoPagoIDMoneda;
            }
            set
            {
                if (_terminoPagoIDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoIDMoneda", _terminoPagoIDMoneda);
                    _terminoPagoIDMoneda = value;
                    OnPropertyChanged("TerminoPagoIDMoneda");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TerminoPagoID
        {
            get
            {
                return _terminoPagoID;
            }
            set
            {
                if (_terminoPagoID != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoID", _terminoPagoID);
                    _terminoPagoID = value;
                    OnPropertyChanged("TerminoPagoID");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> MedioPagoTCAutorizacionManual
        {
            get
            {
                return _medioPagoTCAutorizacionManual;
            }
            set
            {
                if (_medioPagoTCAutorizacionManual != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCAutorizacionManual", _medioPagoTCAutorizacionManual);
                    _medioPagoTCAutorizacionManual = value;
                    OnPropertyChanged("MedioPagoTCAutorizacionManual");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    // Long key column. As with IDVendedor, a 0 from a never-assigned instance
                    // stays once tracking is on outside Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new global::System.InvalidOperationException("The property 'IDEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ImportePendiente
        {
            get
            {
                return _importePendiente;
            }
            set
            {
                // Nullable decimal with no sign check: a negative amount is stored as given, and
                // null is distinct from 0m.
                if (_importePendiente != value)
                {
                    ChangeTracker.RecordOriginalValue("ImportePendiente", _importePendiente);
                    _importePendiente = value;
                    OnPropertyChanged("ImportePendiente");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OrdenCompraCliente
        {
            get
            {
                return _ordenCompraCliente;
            }
            set
            {
                if (_ordenCompraCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("OrdenCompraCliente", _ordenCompraCliente);
                    _ordenCompraCliente = value;
                    OnPropertyChanged("OrdenCompraCliente");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineaTextoLote
        {
            get
            {
                return _lineaTextoLote;
            }
            set
            {
                if (_lineaTextoLote != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaTextoLote", _lineaTextoLote);
                    _lineaTextoLote = value;
                    OnPropertyChanged("LineaTextoLote");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineaComentario
        {
            get
            {
                return _lineaComentario;
            }
            set
            {
                if (_lineaComentario != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaComentario", _lineaComentario);
                    _lineaComentario = value;
                    OnPropertyChanged("LineaComentario");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> MedioPagoIDMoneda
        {
            get
            {
                return _medioPagoIDMoneda;
            }
            set
            {
                // Independent of IDMoneda and TerminoPagoIDMoneda; the setter neither compares nor
                // synchronises the three Moneda ids.
                if (_medioPagoIDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoIDMoneda", _medioPagoIDMoneda);
                    _medioPagoIDMoneda = value;
                    OnPropertyChanged("MedioPagoIDMoneda");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ValeAutogeneradoIDTipoDocumento
        {
            get
            {
                return _valeAutogeneradoIDTipoDocumento;
            }
            set
            {
                if (_valeAutogeneradoIDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoIDTipoDocumento", _valeAutogeneradoIDTipoDocumento);
                    _valeAutogeneradoIDTipoDocumento = value;
                    OnPropertyChanged("ValeAutogeneradoIDTipoDocumento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ValeAutogeneradoIDMoneda
        {
            get
            {
                return _valeAutogeneradoIDMoneda;
            }
            set
            {
                if (_valeAutogeneradoIDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoIDMoneda", _valeAutogeneradoIDMoneda);
                    _valeAutogeneradoIDMoneda = value;
                    OnPropertyChanged("ValeAutogeneradoIDMoneda");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ValeVendidoIDTipoDocumento
        {
            get
            {
                return _valeVendidoIDTipoDocumento;
            }
            set
            {
                // Each Vale IDTipoDocumento and IDMoneda column is tracked on its own, and none is
                // validated against the record's own IDTipoDocumento or IDMoneda.
                if (_valeVendidoIDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoIDTipoDocumento", _valeVendidoIDTipoDocumento);
                    _valeVendidoIDTipoDocumento = value;
                    OnPropertyChanged("ValeVendidoIDTipoDocumento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ValeVendidoIDMoneda
        {
            get
            {
                return _valeVendidoIDMoneda;
            }
            set
            {
                if (_valeVendidoIDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoIDMoneda", _valeVendidoIDMoneda);
                    _valeVendidoIDMoneda = value;
                    OnPropertyChanged("ValeVendidoIDMoneda");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineaProductoCodigoInterno
        {
            get
            {
                return _lineaProductoCodigoInterno;
            }
            set
            {
                if (_lineaProductoCodigoInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaProductoCodigoInterno", _lineaProductoCodigoInterno);
                    _lineaProductoCodigoInterno = value;
                    OnPropertyChanged("LineaProductoCodigoInterno");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClienteMayCodigo
        {
            get
            {
                return _clienteMayCodigo;
            }
            set
            {
                if (_clienteMayCodigo != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteMayCodigo", _clienteMayCodigo);
                    _clienteMayCodigo = value;
                    OnPropertyChanged("ClienteMayCodigo");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ExpoModVta
        {
            get
            {
                return _expoModVta;
            }
            set
            {
                // Lifted byte? comparison, so null to 0 is a change. Callers converting from int
                // must cast, and an unchecked cast of 300 wraps to 44.
                if (_expoModVta != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpoModVta", _expoModVta);
                    _expoModVta = value;
                    OnPropertyChanged("ExpoModVta");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ExpoViaTransporte
        {
            get
            {
                return _expoViaTransporte;
            }
            set
            {
                // Any byte from 0 to 255 is accepted as is, with no mapping to a named set.
                if (_expoViaTransporte != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpoViaTransporte", _expoViaTransporte);
                    _expoViaTransporte = value;
                    OnPropertyChanged("ExpoViaTransporte");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExpoClausulaVta
        {
            get
            {
                return _expoClausulaVta;
            }
            set
            {
                if (_expoClausulaVta != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpoClausulaVta", _expoClausulaVta);
                    _expoClausulaVta = value;
                    OnPropertyChanged("ExpoClausulaVta");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> MedioPagoTCMontoInteres
        {
            get
            {
                return _medioPagoTCMontoInteres;
            }
            set
            {
                // Nothing here adds this amount to MedioPagoMonto or any total; it is stored and
                // tracked on its own.
                if (_medioPagoTCMontoInteres != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCMontoInteres", _medioPagoTCMontoInteres);
                    _medioPagoTCMontoInteres = value;
                    // Like every column setter, it ends with OnPropertyChanged, so the last edit
                    // in a batch still requests Modified unless the state is Added or Deleted.
                    OnPropertyChanged("MedioPagoTCMontoInteres");
                }
            }
        }

        #endregion

    }
    #endregion
    
}
#pragma warning restore 1591
