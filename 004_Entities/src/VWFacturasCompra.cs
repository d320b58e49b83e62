/*
 * Holds one flattened record as a self-tracking entity that serializes by data contract; its key
 * combines IDDocumento, IDFacturaLinea and MedioPagoID, so document, line and payment values sit
 * side by side in flat properties. Each non-key setter ignores an equal value, passes the old
 * value to ChangeTracker.RecordOriginalValue, stores the new one and calls OnPropertyChanged,
 * which marks the entity Modified unless it is Added or Deleted and then raises PropertyChanged.
 * Key setters throw once tracking is on and the state is not Added. The tracker is created lazily
 * with HandleObjectStateChanging attached, and deserialization ends by switching tracking on.
 */
using System;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference=true)]
    public partial class VWFacturasCompra : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Computed on every read from tMedioPagoTipo and not serialized, so it never goes through
        /// change tracking; to change it, set tMedioPagoTipo. A null raw value becomes 0 through
        /// GetValueOrDefault and is cast to (TipoMPago)0. A raw value of 3 gives (TipoMPago)3
        /// whether or not the enum names 3, because C# enum casts do not check for defined values.
        /// </summary>
        public TipoMPago MedioPagoTipo { get => (TipoMPago)tMedioPagoTipo.GetValueOrDefault(); }

        /// <summary>
        /// Always returns null and has no setter or backing field, so any code that reads a
        /// row-version token from this entity gets nothing to compare.
        /// </summary>
        public byte[] RowVersion { get {return null;} }
        /// <summary>
        /// Backing fields for the tracked properties below. Only the matching setters write them.
        /// The three key fields are written without an original-value record; every other field has
        /// its previous value recorded first.
        /// </summary>
        long _iDDocumento;
        string _versionApp;
        /// <summary>
        /// Nullable fields start as null, and the setters treat null-to-null as no change. Code
        /// reading them has to handle null as well as a value.
        /// </summary>
        long? _iDCliente;
        string _emisorDireccion;
        string _emisorEmpresa;
        string _emisorNumRegImpositivo;
        string _proveedorCodigo;
        DateTime? _fechaImpresion;
        /// <summary>
        /// A non-nullable DateTime starts as DateTime.MinValue until it is set, so an unset
        /// document date reads as that minimum and not as null.
        /// </summary>
        DateTime _fechaDocumento;
        long? _iDMoneda;
        string _serieInterna;
        long? _numeroInterno;
        long _iDSucursal;
        string _sucursalNombre;
        long? _iDPOS;
        string _cajaAcumulaNombre;
        long _iDTipoDocumento;
        /// <summary>
        /// The double discount fields have no range check anywhere in this class; any value,
        /// negative or above 100, is stored as given.
        /// </summary>
        double _descuento1;
        double _descuento2;
        double _descuento3;
        double _descuentoTotalPorcentaje;
        /// <summary>
        /// Decimal totals default to 0m. No setter here recomputes one total from another, so each
        /// keeps whatever value was last assigned.
        /// </summary>
        decimal _monto;
        decimal _totalImpuestos;
        decimal _totalDescuentosIVAInc;
        decimal _totalFinalIVAInc;
        decimal? _importePendiente;
        decimal _redondeo;
        decimal _recargo;
        DateTime? _ultimaReimpresion;
        string _observaciones;
        string _ordenCompraCliente;
        string _empresaNombre;
        string _nroRegImpositivoSucursal;
        long _iD_EMPRESA;
        string _empresaNroRegistroImpositivo;
        string _sucursalTelefono1;
        string _sucursalTelefono2;
        string _sucursalCodigoValidacionTC;
        string _cajeroNombre;
        long _cajeroNumero;
        string _cajeroApellido;
        int _pOSNumero;
        string _facturaAnulacionSerieInterna;
        long? _facturaAnulacionNumeroInterno;
        decimal _valorCotizacion;
        long? _terminoPagoIDTerminoPago;
        /// <summary>
        /// Non-nullable long, so an unset value reads as 0. No shown code enforces that 0 is
        /// invalid.
        /// </summary>
        long _iDArqueoApertura;
        string _terminoPagoTerminoPagoCodigo;
        string _terminoPagoTerminoPagoNombre;
        /// <summary>
        /// Second part of the composite key, with IDDocumento and MedioPagoID. Its setter follows
        /// the key rule and not the original-value pattern.
        /// </summary>
        long _iDFacturaLinea;
        double? _lineaCantidad;
        string _lineaSKUEmpresaCalidadNombre;
        string _lineaSKUEmpersaCodigoBarras;
        string _lineaProductoCodigoInterno;
        string _lineaProductoNombre;
        string _lienaTalleValor1;
        string _lienaTalleValor2;
        string _lienaTalleValor3;
        decimal? _totalLinea;
        string _textoLinea;
        string _lineaTextoLote;
        string _lineaComentario;
        decimal? _lineaPrecioUnitario;
        double? _lineaDescuento1;
        double? _lineaDescuento2;
        double? _lineaDescuento3;
        bool? _lineaCambiarPrecio;
        bool? _lineaCambiarDescripcion;
        decimal? _lineaImpuesto;
        /// <summary>
        /// Third key part. Like the other two, it cannot be changed on a tracked entity unless the
        /// entity is Added.
        /// </summary>
        long _medioPagoID;
        /// <summary>
        /// Raw storage behind both tMedioPagoTipo and the computed MedioPagoTipo.
        /// </summary>
        int? _tMedioPagoTipo;
        string _medioPagoTipoNombre;
        long? _medioPagoIDMoneda;
        decimal? _medioPagoMonto;
        string _medioPagoDescripcion;
        long? _medioPagoTCNroTarjetaCredito;
        string _medioPagoTCTitularTarjeta;
        string _medioPagoTCCodigoTarjeta;
        string _medioPagoTCNombreTarjeta;
        decimal? _medioPagoValorCotizacion;
        int? _medioPagoTCEsDebito;
        long? _iDProveedor;
        string _proveedorNombre;
        long? _iDCajaAcumula;
        /// <summary>
        /// The four audit values are plain auto-properties. They skip ChangeTracker and
        /// OnPropertyChanged, so setting them neither marks the entity Modified nor notifies
        /// listeners. Because the class is a DataContract and these have no DataMember, a
        /// data-contract serializer also leaves them out.
        /// </summary>
        public long UsrCreacion { get; set; }
        public long? UsrModificacion { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        /// <summary>
        /// Returns "" when FacturaAnulacionNumeroInterno is null and ignores the series in that
        /// case. Otherwise it passes series and number to Documento.GetSerieYNumero. A series with
        /// no number still gives "", while a number with a null series is still formatted.
        /// </summary>
        public string SerieYNumeroFacturaAnulacion => FacturaAnulacionNumeroInterno.HasValue ? Documento.GetSerieYNumero(FacturaAnulacionSerieInterna, FacturaAnulacionNumeroInterno) : "";

        #region Primitive Properties
    
        /// <summary>
        /// The key spans three properties, so no single value can stand for it, and reading ID
        /// always throws ErrorDeProgramacionException. Generic code must check HasOnePropertyID
        /// before it reads ID.
        /// </summary>
        public long ID
        {
            get { throw new ErrorDeProgramacionException("La entidad 'VWFacturasCompra' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'"); }
        }
        /// <summary>
        /// Static form of the flag, readable without an instance; it is always false for this
        /// entity.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get =>false; }
        /// <summary>
        /// Instance form of the same answer. Callers that handle entities through the interface use
        /// it to avoid the throwing ID and IDPropertyName getters.
        /// </summary>
        public bool HasOnePropertyID { get =>false; }
        /// <summary>
        /// Throws for the same reason as ID. No single property name identifies the composite key.
        /// </summary>
        public string IDPropertyName { get { throw new ErrorDeProgramacionException("La entidad 'VWFacturasCompra' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'"); } }

        /// <summary>
        /// First part of the composite key. Its setter does not call RecordOriginalValue, because
        /// the rule below blocks changes on a tracked, non-Added entity, so there is no original
        /// value to keep.
        /// </summary>
        [DataMember]
        public  long IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                // Assigning the current value returns here, so it neither throws nor notifies,
                // even on a tracked entity that is not Added.
                if (_iDDocumento != value)
                {
                    // Key changes are allowed in two cases: tracking is off (for example while the
                    // object is being built or deserialized before tracking is enabled), or the
                    // entity is Added and has no stored key yet. Unchanged, Modified and Deleted
                    // entities with tracking on get an InvalidOperationException.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDocumento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDocumento = value;
                    // Goes through OnPropertyChanged, but with the Added-only rule above the state
                    // change matters only when tracking is off. In that case an Unchanged or
                    // Modified entity is still moved to Modified.
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
        /// <summary>
        /// A typical tracked, non-key property. The setter pattern here repeats for each property
        /// down to IDCajaAcumula.
        /// </summary>
        [DataMember]
        public  string VersionApp
        {
            get { return _versionApp; }
            set
            {
                // String != compares ordinally and is case-sensitive, so "a" to "A" counts as a
                // change and "a" to "a" is ignored. Null against null counts as equal.
                if (_versionApp != value)
                {
                    // Must run before the assignment, because it reads _versionApp for the value
                    // to keep. After the assignment it would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("VersionApp", _versionApp);
                    _versionApp = value;
                    // Called after the field is updated, so handlers that read VersionApp during
                    // the event already see the new value.
                    OnPropertyChanged("VersionApp");
                }
            }
        }
        /// <summary>
        /// Nullable long comparison: null against 5 is a change, and 5 against 5 or null against
        /// null is not. Setting null from a value records the old value as the original.
        /// </summary>
        [DataMember]
        public  long? IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        /// <summary>
        /// Free-text value. No length or format check is done in this class before storing it.
        /// </summary>
        [DataMember]
        public  string EmisorDireccion
        {
            get { return _emisorDireccion; }
            set
            {
                if (_emisorDireccion != value)
                {
                    ChangeTracker.RecordOriginalValue("EmisorDireccion", _emisorDireccion);
                    _emisorDireccion = value;
                    OnPropertyChanged("EmisorDireccion");
                }
            }
        }
        [DataMember]
        public  string EmisorEmpresa
        {
            get { return _emisorEmpresa; }
            set
            {
                if (_emisorEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("EmisorEmpresa", _emisorEmpresa);
                    _emisorEmpresa = value;
                    OnPropertyChanged("EmisorEmpresa");
                }
            }
        }
        /// <summary>
        /// Stored and tracked as an opaque string. This class checks nothing about its format.
        /// </summary>
        [DataMember]
        public  string EmisorNumRegImpositivo
        {
            get { return _emisorNumRegImpositivo; }
            set
            {
                if (_emisorNumRegImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("EmisorNumRegImpositivo", _emisorNumRegImpositivo);
                    _emisorNumRegImpositivo = value;
                    OnPropertyChanged("EmisorNumRegImpositivo");
                }
            }
        }
        [DataMember]
        public  string ProveedorCodigo
        {
            get { return _proveedorCodigo; }
            set
            {
                if (_proveedorCodigo != value)
                {
                    ChangeTracker.RecordOriginalValue("ProveedorCodigo", _proveedorCodigo);
                    _proveedorCodigo = value;
                    OnPropertyChanged("ProveedorCodigo");
                }
            }
        }
        /// <summary>
        /// Nullable DateTime comparison: null against a date is a change, and two nulls are equal.
        /// </summary>
        [DataMember]
        public  DateTime? FechaImpresion
        {
            get { return _fechaImpresion; }
            set
            {
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind, so a value with the same ticks
        /// but a different Kind is treated as no change. The field keeps its old Kind and nothing
        /// is recorded.
        /// </summary>
        [DataMember]
        public  DateTime FechaDocumento
        {
            get { return _fechaDocumento; }
            set
            {
                if (_fechaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDocumento", _fechaDocumento);
                    _fechaDocumento = value;
                    OnPropertyChanged("FechaDocumento");
                }
            }
        }
        /// <summary>
        /// Optional reference by identifier. The setter stores the number and does not check that a
        /// matching record exists.
        /// </summary>
        [DataMember]
        public  long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        /// <summary>
        /// Together with NumeroInterno this holds the document's own series and number, in the same
        /// way the FacturaAnulacion pair feeds SerieYNumeroFacturaAnulacion.
        /// </summary>
        [DataMember]
        public  string SerieInterna
        {
            get { return _serieInterna; }
            set
            {
                if (_serieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieInterna", _serieInterna);
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
        }
        /// <summary>
        /// Nullable, so a record without a number keeps null and not 0. Readers must not assume a
        /// value.
        /// </summary>
        [DataMember]
        public  long? NumeroInterno
        {
            get { return _numeroInterno; }
            set
            {
                if (_numeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInterno", _numeroInterno);
                    _numeroInterno = value;
                    OnPropertyChanged("NumeroInterno");
                }
            }
        }
        /// <summary>
        /// Not part of the key, so unlike IDDocumento it can change on a tracked entity. The old
        /// value is recorded and the entity becomes Modified.
        /// </summary>
        [DataMember]
        public  long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        [DataMember]
        public  string SucursalNombre
        {
            get { return _sucursalNombre; }
            set
            {
                if (_sucursalNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalNombre", _sucursalNombre);
                    _sucursalNombre = value;
                    OnPropertyChanged("SucursalNombre");
                }
            }
        }
        [DataMember]
        public  long? IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
        [DataMember]
        public  string CajaAcumulaNombre
        {
            get { return _cajaAcumulaNombre; }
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
        [DataMember]
        public  long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }
        /// <summary>
        /// Double != treats NaN as unequal to itself. Assigning NaN over NaN therefore passes the
        /// check again, records an original value and raises a notification each time.
        /// </summary>
        [DataMember]
        public  double Descuento1
        {
            get { return _descuento1; }
            set
            {
                if (_descuento1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento1", _descuento1);
                    _descuento1 = value;
                    OnPropertyChanged("Descuento1");
                }
            }
        }
        [DataMember]
        public  double Descuento2
        {
            get { return _descuento2; }
            set
            {
                if (_descuento2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento2", _descuento2);
                    _descuento2 = value;
                    OnPropertyChanged("Descuento2");
                }
            }
        }
        [DataMember]
        public  double Descuento3
        {
            get { return _descuento3; }
            set
            {
                if (_descuento3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento3", _descuento3);
                    _descuento3 = value;
                    OnPropertyChanged("Descuento3");
                }
            }
        }
        /// <summary>
        /// Stored separately from Descuento1 to Descuento3. Nothing here derives it from them or
        /// keeps the values consistent.
        /// </summary>
        [DataMember]
        public  double DescuentoTotalPorcentaje
        {
            get { return _descuentoTotalPorcentaje; }
            set
            {
                if (_descuentoTotalPorcentaje != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPorcentaje", _descuentoTotalPorcentaje);
                    _descuentoTotalPorcentaje = value;
                    OnPropertyChanged("DescuentoTotalPorcentaje");
                }
            }
        }
        /// <summary>
        /// Decimal equality ignores scale: with Monto at 10.0m, assigning 10.00m counts as equal,
        /// so the field keeps 10.0m and no change is recorded.
        /// </summary>
        [DataMember]
        public  decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        /// <summary>
        /// Set independently. Changing a line or payment property does not update it.
        /// </summary>
        [DataMember]
        public  decimal TotalImpuestos
        {
            get { return _totalImpuestos; }
            set
            {
                if (_totalImpuestos != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalImpuestos", _totalImpuestos);
                    _totalImpuestos = value;
                    OnPropertyChanged("TotalImpuestos");
                }
            }
        }
        [DataMember]
        public  decimal TotalDescuentosIVAInc
        {
            get { return _totalDescuentosIVAInc; }
            set
            {
                if (_totalDescuentosIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalDescuentosIVAInc", _totalDescuentosIVAInc);
                    _totalDescuentosIVAInc = value;
                    OnPropertyChanged("TotalDescuentosIVAInc");
                }
            }
        }
        [DataMember]
        public  decimal TotalFinalIVAInc
        {
            get { return _totalFinalIVAInc; }
            set
            {
                if (_totalFinalIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalFinalIVAInc", _totalFinalIVAInc);
                    _totalFinalIVAInc = value;
                    OnPropertyChanged("TotalFinalIVAInc");
                }
            }
        }
        /// <summary>
        /// Nullable decimal. Null and 0m are different values, so moving from null to 0m is
        /// recorded as a change.
        /// </summary>
        [DataMember]
        public  decimal? ImportePendiente
        {
            get { return _importePendiente; }
            set
            {
                if (_importePendiente != value)
                {
                    ChangeTracker.RecordOriginalValue("ImportePendiente", _importePendiente);
                    _importePendiente = value;
                    OnPropertyChanged("ImportePendiente");
                }
            }
        }
        /// <summary>
        /// No sign restriction. A negative value is stored as given.
        /// </summary>
        [DataMember]
        public  decimal Redondeo
        {
            get { return _redondeo; }
            set
            {
                if (_redondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("Redondeo", _redondeo);
                    _redondeo = value;
                    OnPropertyChanged("Redondeo");
                }
            }
        }
        [DataMember]
        public  decimal Recargo
        {
            get { return _recargo; }
            set
            {
                if (_recargo != value)
                {
                    ChangeTracker.RecordOriginalValue("Recargo", _recargo);
                    _recargo = value;
                    OnPropertyChanged("Recargo");
                }
            }
        }
        /// <summary>
        /// Null until set. Assigning the same timestamp again does nothing, because equal values
        /// are skipped.
        /// </summary>
        [DataMember]
        public  DateTime? UltimaReimpresion
        {
            get { return _ultimaReimpresion; }
            set
            {
                if (_ultimaReimpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimaReimpresion", _ultimaReimpresion);
                    _ultimaReimpresion = value;
                    OnPropertyChanged("UltimaReimpresion");
                }
            }
        }
        /// <summary>
        /// Free text stored as given. An empty string and null count as different, so switching
        /// between them is a tracked change.
        /// </summary>
        [DataMember]
        public  string Observaciones
        {
            get { return _observaciones; }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
        [DataMember]
        public  string OrdenCompraCliente
        {
            get { return _ordenCompraCliente; }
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
        [DataMember]
        public  string EmpresaNombre
        {
            get { return _empresaNombre; }
            set
            {
                if (_empresaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpresaNombre", _empresaNombre);
                    _empresaNombre = value;
                    OnPropertyChanged("EmpresaNombre");
                }
            }
        }
        [DataMember]
        public  string NroRegImpositivoSucursal
        {
            get { return _nroRegImpositivoSucursal; }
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
        /// Non-key identifier. Its name differs in style from the others, and the same spelling is
        /// used as the recorded property name and the notification name.
        /// </summary>
        [DataMember]
        public  long ID_EMPRESA
        {
            get { return _iD_EMPRESA; }
            set
            {
                if (_iD_EMPRESA != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_EMPRESA", _iD_EMPRESA);
                    _iD_EMPRESA = value;
                    OnPropertyChanged("ID_EMPRESA");
                }
            }
        }
        [DataMember]
        public  string EmpresaNroRegistroImpositivo
        {
            get { return _empresaNroRegistroImpositivo; }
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
        [DataMember]
        public  string SucursalTelefono1
        {
            get { return _sucursalTelefono1; }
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
        [DataMember]
        public  string SucursalTelefono2
        {
            get { return _sucursalTelefono2; }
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
        [DataMember]
        public  string SucursalCodigoValidacionTC
        {
            get { return _sucursalCodigoValidacionTC; }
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
        [DataMember]
        public  string CajeroNombre
        {
            get { return _cajeroNombre; }
            set
            {
                if (_cajeroNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("CajeroNombre", _cajeroNombre);
                    _cajeroNombre = value;
                    OnPropertyChanged("CajeroNombre");
                }
            }
        }
        /// <summary>
        /// A non-nullable long, so an unset value reads as 0.
        /// </summary>
        [DataMember]
        public  long CajeroNumero
        {
            get { return _cajeroNumero; }
            set
            {
                if (_cajeroNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("CajeroNumero", _cajeroNumero);
                    _cajeroNumero = value;
                    OnPropertyChanged("CajeroNumero");
                }
            }
        }
        [DataMember]
        public  string CajeroApellido
        {
            get { return _cajeroApellido; }
            set
            {
                if (_cajeroApellido != value)
                {
                    ChangeTracker.RecordOriginalValue("CajeroApellido", _cajeroApellido);
                    _cajeroApellido = value;
                    OnPropertyChanged("CajeroApellido");
                }
            }
        }
        /// <summary>
        /// Int while most identifiers here are long. Values outside the int range cannot be
        /// assigned without an explicit conversion in the caller.
        /// </summary>
        [DataMember]
        public  int POSNumero
        {
            get { return _pOSNumero; }
            set
            {
                if (_pOSNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("POSNumero", _pOSNumero);
                    _pOSNumero = value;
                    OnPropertyChanged("POSNumero");
                }
            }
        }
        /// <summary>
        /// Read by SerieYNumeroFacturaAnulacion, which uses it only when
        /// FacturaAnulacionNumeroInterno has a value.
        /// </summary>
        [DataMember]
        public  string FacturaAnulacionSerieInterna
        {
            get { return _facturaAnulacionSerieInterna; }
            set
            {
                if (_facturaAnulacionSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionSerieInterna", _facturaAnulacionSerieInterna);
                    _facturaAnulacionSerieInterna = value;
                    OnPropertyChanged("FacturaAnulacionSerieInterna");
                }
            }
        }
        /// <summary>
        /// The HasValue of this property alone decides whether SerieYNumeroFacturaAnulacion formats
        /// a value or returns "".
        /// </summary>
        [DataMember]
        public  long? FacturaAnulacionNumeroInterno
        {
            get { return _facturaAnulacionNumeroInterno; }
            set
            {
                if (_facturaAnulacionNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionNumeroInterno", _facturaAnulacionNumeroInterno);
                    _facturaAnulacionNumeroInterno = value;
                    OnPropertyChanged("FacturaAnulacionNumeroInterno");
                }
            }
        }
        /// <summary>
        /// No zero or sign check. Code that divides by or multiplies with this rate gets whatever
        /// was stored, including the default 0m.
        /// </summary>
        [DataMember]
        public  decimal ValorCotizacion
        {
            get { return _valorCotizacion; }
            set
            {
                if (_valorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }
        /// <summary>
        /// Non-key and non-nullable, so it reads 0 until set and can be changed on a tracked entity
        /// like any ordinary field.
        /// </summary>
        [DataMember]
        public  long IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        /// <summary>
        /// Second key part. Same rule as IDDocumento: assigning the current value is ignored, and
        /// any other value throws when tracking is on and the entity is not Added.
        /// </summary>
        [DataMember]
        public  long IDFacturaLinea
        {
            get { return _iDFacturaLinea; }
            set
            {
                if (_iDFacturaLinea != value)
                {
                    // Checked before the field is touched, so a rejected change leaves the old key
                    // in place and raises no notification.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFacturaLinea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFacturaLinea = value;
                    OnPropertyChanged("IDFacturaLinea");
                }
            }
        }
        /// <summary>
        /// Nullable double, so a record without quantity data holds null. NaN behaves as described
        /// for Descuento1.
        /// </summary>
        [DataMember]
        public  double? LineaCantidad
        {
            get { return _lineaCantidad; }
            set
            {
                if (_lineaCantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCantidad", _lineaCantidad);
                    _lineaCantidad = value;
                    OnPropertyChanged("LineaCantidad");
                }
            }
        }
        /// <summary>
        /// Plain stored text, tracked and notified like the other strings.
        /// </summary>
        [DataMember]
        public  string LineaSKUEmpresaCalidadNombre
        {
            get { return _lineaSKUEmpresaCalidadNombre; }
            set
            {
                if (_lineaSKUEmpresaCalidadNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpresaCalidadNombre", _lineaSKUEmpresaCalidadNombre);
                    _lineaSKUEmpresaCalidadNombre = value;
                    OnPropertyChanged("LineaSKUEmpresaCalidadNombre");
                }
            }
        }
        /// <summary>
        /// The property name, the recorded name and the notification name use the same spelling, so
        /// listeners must subscribe to exactly this name.
        /// </summary>
        [DataMember]
        public  string LineaSKUEmpersaCodigoBarras
        {
            get { return _lineaSKUEmpersaCodigoBarras; }
            set
            {
                if (_lineaSKUEmpersaCodigoBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpersaCodigoBarras", _lineaSKUEmpersaCodigoBarras);
                    _lineaSKUEmpersaCodigoBarras = value;
                    OnPropertyChanged("LineaSKUEmpersaCodigoBarras");
                }
            }
        }
        [DataMember]
        public  string LineaProductoCodigoInterno
        {
            get { return _lineaProductoCodigoInterno; }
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
        [DataMember]
        public  string LineaProductoNombre
        {
            get { return _lineaProductoNombre; }
            set
            {
                if (_lineaProductoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaProductoNombre", _lineaProductoNombre);
                    _lineaProductoNombre = value;
                    OnPropertyChanged("LineaProductoNombre");
                }
            }
        }
        /// <summary>
        /// The three LienaTalleValor properties use this spelling in both RecordOriginalValue and
        /// OnPropertyChanged, so a rename must change the property, the field and both string
        /// literals together.
        /// </summary>
        [DataMember]
        public  string LienaTalleValor1
        {
            get { return _lienaTalleValor1; }
            set
            {
                if (_lienaTalleValor1 != value)
                {
                    ChangeTracker.RecordOriginalValue("LienaTalleValor1", _lienaTalleValor1);
                    _lienaTalleValor1 = value;
                    OnPropertyChanged("LienaTalleValor1");
                }
            }
        }
        [DataMember]
        public  string LienaTalleValor2
        {
            get { return _lienaTalleValor2; }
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
        [DataMember]
        public  string LienaTalleValor3
        {
            get { return _lienaTalleValor3; }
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
        /// Stored as given. Setting LineaCantidad or LineaPrecioUnitario does not recompute it.
        /// </summary>
        [DataMember]
        public  decimal? TotalLinea
        {
            get { return _totalLinea; }
            set
            {
                if (_totalLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalLinea", _totalLinea);
                    _totalLinea = value;
                    OnPropertyChanged("TotalLinea");
                }
            }
        }
        /// <summary>
        /// Free text for the line, separate from LineaComentario and LineaTextoLote. Each of the
        /// three is tracked on its own.
        /// </summary>
        [DataMember]
        public  string TextoLinea
        {
            get { return _textoLinea; }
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
        [DataMember]
        public  string LineaTextoLote
        {
            get { return _lineaTextoLote; }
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
        [DataMember]
        public  string LineaComentario
        {
            get { return _lineaComentario; }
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
        /// Nullable decimal. As with Monto, a value that differs only in scale is treated as
        /// unchanged.
        /// </summary>
        [DataMember]
        public  decimal? LineaPrecioUnitario
        {
            get { return _lineaPrecioUnitario; }
            set
            {
                if (_lineaPrecioUnitario != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaPrecioUnitario", _lineaPrecioUnitario);
                    _lineaPrecioUnitario = value;
                    OnPropertyChanged("LineaPrecioUnitario");
                }
            }
        }
        /// <summary>
        /// The three line discounts are nullable and independent of the header Descuento1 to
        /// Descuento3. Nothing here combines them.
        /// </summary>
        [DataMember]
        public  double? LineaDescuento1
        {
            get { return _lineaDescuento1; }
            set
            {
                if (_lineaDescuento1 != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuento1", _lineaDescuento1);
                    _lineaDescuento1 = value;
                    OnPropertyChanged("LineaDescuento1");
                }
            }
        }
        [DataMember]
        public  double? LineaDescuento2
        {
            get { return _lineaDescuento2; }
            set
            {
                if (_lineaDescuento2 != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuento2", _lineaDescuento2);
                    _lineaDescuento2 = value;
                    OnPropertyChanged("LineaDescuento2");
                }
            }
        }
        [DataMember]
        public  double? LineaDescuento3
        {
            get { return _lineaDescuento3; }
            set
            {
                if (_lineaDescuento3 != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuento3", _lineaDescuento3);
                    _lineaDescuento3 = value;
                    OnPropertyChanged("LineaDescuento3");
                }
            }
        }
        /// <summary>
        /// Nullable bool with three states. Moving from null to false is a recorded change, even
        /// though both may look like "no" to a reader.
        /// </summary>
        [DataMember]
        public  bool? LineaCambiarPrecio
        {
            get { return _lineaCambiarPrecio; }
            set
            {
                if (_lineaCambiarPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCambiarPrecio", _lineaCambiarPrecio);
                    _lineaCambiarPrecio = value;
                    OnPropertyChanged("LineaCambiarPrecio");
                }
            }
        }
        /// <summary>
        /// Same three-state behavior as LineaCambiarPrecio.
        /// </summary>
        [DataMember]
        public  bool? LineaCambiarDescripcion
        {
            get { return _lineaCambiarDescripcion; }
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
        /// Stored separately from TotalImpuestos. Changing it does not alter the header total.
        /// </summary>
        [DataMember]
        public  decimal? LineaImpuesto
        {
            get { return _lineaImpuesto; }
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
        /// Third key part. It shares the same key-change rule.
        /// </summary>
        [DataMember]
        public  long MedioPagoID
        {
            get { return _medioPagoID; }
            set
            {
                if (_medioPagoID != value)
                {
                    // The same condition as the other key setters, so all three key parts become
                    // fixed together once a tracked entity leaves Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MedioPagoID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _medioPagoID = value;
                    OnPropertyChanged("MedioPagoID");
                }
            }
        }
        /// <summary>
        /// Raw value behind MedioPagoTipo. The notification names only "tMedioPagoTipo", so
        /// listeners bound to MedioPagoTipo do not get an event when this changes.
        /// </summary>
        [DataMember]
        public  int? tMedioPagoTipo
        {
            get { return _tMedioPagoTipo; }
            set
            {
                if (_tMedioPagoTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tMedioPagoTipo", _tMedioPagoTipo);
                    _tMedioPagoTipo = value;
                    OnPropertyChanged("tMedioPagoTipo");
                }
            }
        }
        /// <summary>
        /// A stored name next to the numeric tMedioPagoTipo. The setter does not keep the two in
        /// step.
        /// </summary>
        [DataMember]
        public  string MedioPagoTipoNombre
        {
            get { return _medioPagoTipoNombre; }
            set
            {
                if (_medioPagoTipoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTipoNombre", _medioPagoTipoNombre);
                    _medioPagoTipoNombre = value;
                    OnPropertyChanged("MedioPagoTipoNombre");
                }
            }
        }
        /// <summary>
        /// Separate from the header IDMoneda, so a payment and its document can hold different
        /// identifiers.
        /// </summary>
        [DataMember]
        public  long? MedioPagoIDMoneda
        {
            get { return _medioPagoIDMoneda; }
            set
            {
                if (_medioPagoIDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoIDMoneda", _medioPagoIDMoneda);
                    _medioPagoIDMoneda = value;
                    OnPropertyChanged("MedioPagoIDMoneda");
                }
            }
        }
        /// <summary>
        /// Nullable, so a record without payment data keeps null here. Readers must handle that and
        /// not treat it as 0.
        /// </summary>
        [DataMember]
        public  decimal? MedioPagoMonto
        {
            get { return _medioPagoMonto; }
            set
            {
                if (_medioPagoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoMonto", _medioPagoMonto);
                    _medioPagoMonto = value;
                    OnPropertyChanged("MedioPagoMonto");
                }
            }
        }
        [DataMember]
        public  string MedioPagoDescripcion
        {
            get { return _medioPagoDescripcion; }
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
        /// Stored as a nullable long, so any leading zeros in the source value cannot be kept in
        /// this property.
        /// </summary>
        [DataMember]
        public  long? MedioPagoTCNroTarjetaCredito
        {
            get { return _medioPagoTCNroTarjetaCredito; }
            set
            {
                if (_medioPagoTCNroTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNroTarjetaCredito", _medioPagoTCNroTarjetaCredito);
                    _medioPagoTCNroTarjetaCredito = value;
                    OnPropertyChanged("MedioPagoTCNroTarjetaCredito");
                }
            }
        }
        [DataMember]
        public  string MedioPagoTCTitularTarjeta
        {
            get { return _medioPagoTCTitularTarjeta; }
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
        /// Plain string, tracked and notified like the other payment text fields.
        /// </summary>
        [DataMember]
        public  string MedioPagoTCCodigoTarjeta
        {
            get { return _medioPagoTCCodigoTarjeta; }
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
        [DataMember]
        public  string MedioPagoTCNombreTarjeta
        {
            get { return _medioPagoTCNombreTarjeta; }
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
        /// The payment's own rate, kept next to the header ValorCotizacion. Nothing here checks
        /// that the two agree.
        /// </summary>
        [DataMember]
        public  decimal? MedioPagoValorCotizacion
        {
            get { return _medioPagoValorCotizacion; }
            set
            {
                if (_medioPagoValorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValorCotizacion", _medioPagoValorCotizacion);
                    _medioPagoValorCotizacion = value;
                    OnPropertyChanged("MedioPagoValorCotizacion");
                }
            }
        }
        /// <summary>
        /// Nullable int and not bool. Any integer can be stored, and only null counts as absent.
        /// </summary>
        [DataMember]
        public  int? MedioPagoTCEsDebito
        {
            get { return _medioPagoTCEsDebito; }
            set
            {
                if (_medioPagoTCEsDebito != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCEsDebito", _medioPagoTCEsDebito);
                    _medioPagoTCEsDebito = value;
                    OnPropertyChanged("MedioPagoTCEsDebito");
                }
            }
        }
        /// <summary>
        /// Optional identifier paired with the code and name properties below. All three are set
        /// separately.
        /// </summary>
        [DataMember]
        public  long? TerminoPagoIDTerminoPago
        {
            get { return _terminoPagoIDTerminoPago; }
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
        [DataMember]
        public  string TerminoPagoTerminoPagoCodigo
        {
            get { return _terminoPagoTerminoPagoCodigo; }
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
        [DataMember]
        public  string TerminoPagoTerminoPagoNombre
        {
            get { return _terminoPagoTerminoPagoNombre; }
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
        /// Nullable, so a record without this identifier keeps null. ProveedorCodigo and
        /// ProveedorNombre are tracked independently of it.
        /// </summary>
        [DataMember]
        public  long? IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        [DataMember]
        public  string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set
            {
                if (_proveedorNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("ProveedorNombre", _proveedorNombre);
                    _proveedorNombre = value;
                    OnPropertyChanged("ProveedorNombre");
                }
            }
        }
        /// <summary>
        /// Paired with CajaAcumulaNombre, which is set separately. Changing one does not update the
        /// other.
        /// </summary>
        [DataMember]
        public  long? IDCajaAcumula
        {
            get { return _iDCajaAcumula; }
            set
            {
                if (_iDCajaAcumula != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajaAcumula", _iDCajaAcumula);
                    _iDCajaAcumula = value;
                    OnPropertyChanged("IDCajaAcumula");
                }
            }
        }

        #endregion

        #region Change Tracking
    
        /// <summary>
        /// Backing delegate for PropertyChanged. It is excluded from field-based serialization, so
        /// subscribers are not carried with the object and have to subscribe again on a copy.
        /// </summary>
        [field:NonSerialized]
        event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Called by every tracked setter. An Unchanged or Modified entity becomes Modified. An
        /// Added one stays Added, so it is still inserted and not updated, and a Deleted one stays
        /// Deleted. The state is set whether or not ChangeTrackingEnabled is on.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, so only the state update above takes
            // effect.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the same event as OnPropertyChanged but leaves ChangeTracker.State alone, so a
        /// notification through here never marks the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Implemented explicitly, so the event can be reached only through an
        /// INotifyPropertyChanged reference. Handlers are added to and removed from
        /// _propertyChanged directly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        #endregion
        
        /// <summary>
        /// A data member, so the tracker state and recorded original values are serialized with the
        /// entity. Every tracked setter goes through this getter, so reading it can create a
        /// tracker.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first access from any setter or callback gets a new
                // ObjectChangeTracker instead of null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Attached right away, so a move to Deleted reaches ClearNavigationProperties
                    // even for a tracker created here.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the outgoing tracker stops its later state changes from reaching
                // this entity after it has been replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Assigning null is allowed. The field becomes null and the next read of
                // ChangeTracker creates a new tracker with the handler attached.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Read and written only through the ChangeTracker property, which keeps the
        /// ObjectStateChanging subscription attached to whatever tracker is current.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Reacts only when the new state is Deleted. Any other state change passes through without
        /// effect.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Internal and shaped like an ObjectStateChanging handler, so another entity's tracker can
        /// be wired to it. When that source moves to Deleted, this entity is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// Set by the two serialization callbacks below and readable by derived code. It is true
        /// only between them.
        /// </summary>
        protected  bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before any member is filled in, so code that checks IsDeserializing can tell a
        /// rebuild from ordinary assignments.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all data members, including ChangeTracker, have been filled in. Enabling
        /// tracking here means that changes made after the object is rebuilt are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Uses the getter, so if no tracker came in with the data, a new one is created and
            // then enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Virtual and empty. This entity clears no navigation properties when it is deleted unless
        /// a derived class overrides this method.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    
        #endregion

        /// <summary>
        /// Returns the base hash and uses none of the key properties. Two instances with the same
        /// IDDocumento, IDFacturaLinea and MedioPagoID do not get matching hashes from their key
        /// values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
