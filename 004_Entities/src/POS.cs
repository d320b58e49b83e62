/*
 * Holds one point-of-sale record as a serializable entity that tracks its own changes. Each scalar
 * setter ignores no-op assignments, hands the old value to the ChangeTracker, stores the new one
 * and marks the entity Modified. Foreign-key setters also drop a loaded reference whose ID no
 * longer matches the new key. Reference setters and collection handlers call Fixup methods that
 * keep both ends of each association and the key fields in step, and that record original values
 * once tracking is on. While a serializer fills the object, IsDeserializing switches all fixup
 * off, and tracking starts only after deserialization ends.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [DataContract(IsReference = true), KnownType (typeof (Sucursal)), KnownType (typeof (DocumentoFormularioOtros)), KnownType (typeof (Caja)), KnownType (typeof (Documento)), KnownType (typeof (FormularioNumerador)), KnownType (typeof (Moneda)), KnownType (typeof (TipoDocumento)), KnownType (typeof (ConfiguracionMenuPOS)), KnownType (typeof (Imagen)), KnownType (typeof (AnulacionFormulario)), KnownType (typeof (ReimpresionDocumento)), KnownType (typeof (Autorizacion))]
    public partial class POS : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IPOS
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID reads _iDPOS, the same field behind IDPOS. The setter body is empty, so any
        /// assignment to ID, including one made during deserialization, leaves the key unchanged.
        /// Only IDPOS can actually set it.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDPOS;
            }
            private set { }
        }

        /// <summary>
        /// The static and instance forms both return "IDPOS", so the key name can be read with or
        /// without an instance. It matches the property whose setter guards the key.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return
    "IDPOS"; }
        }

        /// <summary>
        /// The empty private setter gives the serializer a set accessor for this [DataMember] but
        /// discards the incoming value, so the name stays fixed at "IDPOS".
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return
    "IDPOS"; }
            private set { }
        }

        /// <summary>
        /// This is true because the key is the single property IDPOS. The static and instance forms
        /// must return the same answer.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return
    true; }
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return
    true; }
            private set { }
        }

        /// <summary>
        /// The key may change only while tracking is off or the entity is still Added. Example: a
        /// POS with tracking enabled and state Modified throws InvalidOperationException on IDPOS =
        /// 9. A POS in Added accepts the value and stays Added, because OnPropertyChanged does not
        /// touch Added.
        /// </summary>
        [DataMember]
        public long IDPOS
        {
            get { return _iDPOS; }
            set
            {
                // When the value is equal the setter returns early, so no change event fires and
                // the state does not flip to Modified.
                if (_iDPOS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPOS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
        private long _iDPOS;
    
        /// <summary>
        /// Numero is one half of the uniqueness rule returned by GetUniqueKeyProperties, paired
        /// with Sucursal. Changing it can therefore clash with another POS of the same Sucursal.
        /// </summary>
        [DataMember]
        public int Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    // The old value goes to RecordOriginalValue before the field is overwritten.
                    // Swapping these two steps would record the new value as the original one.
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }
        private int _numero;
    
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                // Strings compare by value here, so assigning another string with the same
                // characters is a no-op and records nothing.
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
        [DataMember]
        public bool EsFijo
        {
            get { return _esFijo; }
            set
            {
                if (_esFijo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsFijo", _esFijo);
                    _esFijo = value;
                    OnPropertyChanged("EsFijo");
                }
            }
        }
        private bool _esFijo;
    
        /// <summary>
        /// Changing this key while a Sucursal with a different IDSucursal is loaded drops that
        /// reference, so the key and the reference cannot disagree. Clearing the reference runs
        /// FixupSucursal, which removes this POS from the old Sucursal's POSs. FixupSucursal has no
        /// branch for a null reference, so it does not reset the key, and the value assigned here
        /// is kept.
        /// </summary>
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // The reference check is skipped during deserialization, so a Sucursal that
                    // arrives in the same serialized graph is not thrown away just because the key
                    // was filled first or differs for a moment.
                    if (!IsDeserializing)
                    {
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;
    
        /// <summary>
        /// Example: the key is 3 and CajaAcumula.IDCaja is 3, then IDCajaAcumula = 7 is assigned.
        /// CajaAcumula is set to null. FixupCajaAcumula finds no reference and, with skipKeys
        /// false, calls this setter again with null, which records 3 and stores null. Control then
        /// returns here, and the assignment below stores 7. The final key is 7 and no Caja is
        /// loaded.
        /// </summary>
        [DataMember]
        public Nullable<long> IDCajaAcumula
        {
            get { return _iDCajaAcumula; }
            set
            {
                if (_iDCajaAcumula != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajaAcumula", _iDCajaAcumula);
                    if (!IsDeserializing)
                    {
                        // Since the value is nullable, assigning null also detaches a loaded Caja
                        // that has an IDCaja, because a set value never equals null.
                        if (CajaAcumula != null && CajaAcumula.IDCaja != value)
                        {
                            CajaAcumula = null;
                        }
                    }
                    _iDCajaAcumula = value;
                    OnPropertyChanged("IDCajaAcumula");
                }
            }
        }
        private Nullable<long> _iDCajaAcumula;
    
        /// <summary>
        /// The key is compared with ImpresoraFacturas.IDImpresora. The IDCajaAcumula trace applies
        /// here too: FixupImpresoraFacturas first clears the key, then this setter stores the
        /// requested value.
        /// </summary>
        [DataMember]
        public Nullable<long> IDImpresoraFacturas
        {
            get { return _iDImpresoraFacturas; }
            set
            {
                if (_iDImpresoraFacturas != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpresoraFacturas", _iDImpresoraFacturas);
                    if (!IsDeserializing)
                    {
                        if (ImpresoraFacturas != null && ImpresoraFacturas.IDImpresora != value)
                        {
                            ImpresoraFacturas = null;
                        }
                    }
                    _iDImpresoraFacturas = value;
                    OnPropertyChanged("IDImpresoraFacturas");
                }
            }
        }
        private Nullable<long> _iDImpresoraFacturas;
    
        /// <summary>
        /// The key is compared with ImpresoraRemitos.IDImpresora. The same nested clearing happens
        /// through FixupImpresoraRemitos before the requested value is stored.
        /// </summary>
        [DataMember]
        public Nullable<long> IDImpresoraRemitos
        {
            get { return _iDImpresoraRemitos; }
            set
            {
                if (_iDImpresoraRemitos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpresoraRemitos", _iDImpresoraRemitos);
                    if (!IsDeserializing)
                    {
                        if (ImpresoraRemitos != null && ImpresoraRemitos.IDImpresora != value)
                        {
                            ImpresoraRemitos = null;
                        }
                    }
                    _iDImpresoraRemitos = value;
                    OnPropertyChanged("IDImpresoraRemitos");
                }
            }
        }
        private Nullable<long> _iDImpresoraRemitos;
    
        [DataMember]
        public bool PuedeCerrarVta
        {
            get { return _puedeCerrarVta; }
            set
            {
                if (_puedeCerrarVta != value)
                {
                    ChangeTracker.RecordOriginalValue("PuedeCerrarVta", _puedeCerrarVta);
                    _puedeCerrarVta = value;
                    OnPropertyChanged("PuedeCerrarVta");
                }
            }
        }
        private bool _puedeCerrarVta;
    
        /// <summary>
        /// The key is not nullable, so there is no value meaning "none".
        /// FixupMonedaFacturacionDefault never writes the key when the reference becomes null, so
        /// dropping a mismatched MonedaFacturacionDefault here leaves the assigned key in place.
        /// </summary>
        [DataMember]
        public long IDMonedaFacturacionDefault
        {
            get { return _iDMonedaFacturacionDefault; }
            set
            {
                if (_iDMonedaFacturacionDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMonedaFacturacionDefault", _iDMonedaFacturacionDefault);
                    if (!IsDeserializing)
                    {
                        if (MonedaFacturacionDefault != null && MonedaFacturacionDefault.IDMoneda != value)
                        {
                            MonedaFacturacionDefault = null;
                        }
                    }
                    _iDMonedaFacturacionDefault = value;
                    OnPropertyChanged("IDMonedaFacturacionDefault");
                }
            }
        }
        private long _iDMonedaFacturacionDefault;
    
        /// <summary>
        /// This works like IDMonedaFacturacionDefault: a mismatched TipoDocumentoFacturacionDefault
        /// is dropped and the assigned key stays, because its fixup does not reset the key on null.
        /// </summary>
        [DataMember]
        public long IDTipoDocumentoFacturacionDefault
        {
            get { return _iDTipoDocumentoFacturacionDefault; }
            set
            {
                if (_iDTipoDocumentoFacturacionDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumentoFacturacionDefault", _iDTipoDocumentoFacturacionDefault);
                    if (!IsDeserializing)
                    {
                        if (TipoDocumentoFacturacionDefault != null && TipoDocumentoFacturacionDefault.IDTipoDocumento != value)
                        {
                            TipoDocumentoFacturacionDefault = null;
                        }
                    }
                    _iDTipoDocumentoFacturacionDefault = value;
                    OnPropertyChanged("IDTipoDocumentoFacturacionDefault");
                }
            }
        }
        private long _iDTipoDocumentoFacturacionDefault;
    
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;
    
        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        private DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<DateTime> FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        private Nullable<DateTime> _fechaModificacion;
    
        /// <summary>
        /// Nullable doubles use lifted comparison. Null and 0.0 count as different, so changing
        /// null to 0 records an original value and marks the entity Modified. NaN never equals
        /// itself, so assigning NaN over NaN always counts as a change.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get { return _dato1; }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
        {
            get { return _dato2; }
            set
            {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
        {
            get { return _dato3; }
            set
            {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private Nullable<double> _dato3;
    
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
            set
            {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private string _dato5;
    
        [DataMember]
        public string Dato6
        {
            get { return _dato6; }
            set
            {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private string _dato6;
    
        /// <summary>
        /// Byte arrays compare by reference here. Assigning a new array with the same bytes still
        /// records an original value and marks the entity Modified.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        /// <summary>
        /// Setting Borrado is an ordinary tracked scalar change. It marks the entity Modified but
        /// does not move the ChangeTracker to Deleted and does not run HandleObjectStateChanging.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;
    
        [DataMember]
        public string CodigoValidacionTC
        {
            get { return _codigoValidacionTC; }
            set
            {
                if (_codigoValidacionTC != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoValidacionTC", _codigoValidacionTC);
                    _codigoValidacionTC = value;
                    OnPropertyChanged("CodigoValidacionTC");
                }
            }
        }
        private string _codigoValidacionTC;
    
        /// <summary>
        /// The key is compared with ImagenFondo.IDImagen. It is nullable, so FixupImagenFondo
        /// resets it to null when the image reference is cleared.
        /// </summary>
        [DataMember]
        public Nullable<long> IDImagenFondo
        {
            get { return _iDImagenFondo; }
            set
            {
                if (_iDImagenFondo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenFondo", _iDImagenFondo);
                    if (!IsDeserializing)
                    {
                        if (ImagenFondo != null && ImagenFondo.IDImagen != value)
                        {
                            ImagenFondo = null;
                        }
                    }
                    _iDImagenFondo = value;
                    OnPropertyChanged("IDImagenFondo");
                }
            }
        }
        private Nullable<long> _iDImagenFondo;
    
        /// <summary>
        /// EsPosConSyncrinonizacion reads this value, and only a value above zero counts there.
        /// </summary>
        [DataMember]
        public Nullable<int> IntervaloSync
        {
            get { return _intervaloSync; }
            set
            {
                if (_intervaloSync != value)
                {
                    ChangeTracker.RecordOriginalValue("IntervaloSync", _intervaloSync);
                    _intervaloSync = value;
                    OnPropertyChanged("IntervaloSync");
                }
            }
        }
        private Nullable<int> _intervaloSync;
    
        [DataMember]
        public bool AdmiteFacturarEmpleados
        {
            get { return _admiteFacturarEmpleados; }
            set
            {
                if (_admiteFacturarEmpleados != value)
                {
                    ChangeTracker.RecordOriginalValue("AdmiteFacturarEmpleados", _admiteFacturarEmpleados);
                    _admiteFacturarEmpleados = value;
                    OnPropertyChanged("AdmiteFacturarEmpleados");
                }
            }
        }
        private bool _admiteFacturarEmpleados;
    
        [DataMember]
        public Nullable<int> NumeroFiscal
        {
            get { return _numeroFiscal; }
            set
            {
                if (_numeroFiscal != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroFiscal", _numeroFiscal);
                    _numeroFiscal = value;
                    OnPropertyChanged("NumeroFiscal");
                }
            }
        }
        private Nullable<int> _numeroFiscal;
    
        [DataMember]
        public Nullable<int> MemoriaFiscalDisponible
        {
            get { return _memoriaFiscalDisponible; }
            set
            {
                if (_memoriaFiscalDisponible != value)
                {
                    ChangeTracker.RecordOriginalValue("MemoriaFiscalDisponible", _memoriaFiscalDisponible);
                    _memoriaFiscalDisponible = value;
                    OnPropertyChanged("MemoriaFiscalDisponible");
                }
            }
        }
        private Nullable<int> _memoriaFiscalDisponible;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// The previous reference is kept, and FixupCajaAcumula plus the change event run, only
        /// when ManualPropertySet is off. With ManualPropertySet on, only the field changes, and
        /// the Caja's POSs, the IDCajaAcumula key and the recorded originals are left as they were.
        /// </summary>
        [DataMember]
        public Caja CajaAcumula
        {
            get { return _cajaAcumula; }
            set
            {
                // Identity is compared by reference. Assigning the same Caja again does nothing,
                // while a different instance with the same IDCaja still runs the fixup.
                if (!ReferenceEquals(_cajaAcumula, value))
                {
                    Caja previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _cajaAcumula;
                    }
                    _cajaAcumula = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCajaAcumula(previousValue);
                        OnNavigationPropertyChanged("CajaAcumula");
                    }
                }
            }
        }
        private Caja _cajaAcumula;
    
        /// <summary>
        /// The getter creates the collection on first read and hooks FixupDocumentos to it, so
        /// callers such as ClearNavigationProperties always get a collection that is never null and
        /// already wired.
        /// </summary>
        [DataMember]
        public TrackableCollection<Documento> Documentos
        {
            get
            {
                if (_documentos == null)
                {
                    _documentos = new TrackableCollection<Documento>();
                    _documentos.CollectionChanged += FixupDocumentos;
                }
                return _documentos;
            }
            set
            {
                // With tracking on and ManualPropertySet off, replacing the whole collection
                // throws. A swap raises no add or remove events, so FixupDocumentos would record
                // nothing for the swapped items. The handler moves from the old collection to the
                // new one, so only the current instance drives fixup.
                if (!ReferenceEquals(_documentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged -= FixupDocumentos;
                    }
                    _documentos = value;
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged += FixupDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("Documentos");
                    }
                }
            }
        }
        private TrackableCollection<Documento> _documentos;
    
        /// <summary>
        /// ImpresoraFacturas and ImpresoraRemitos both reference a FormularioNumerador, but each
        /// uses its own back collection, POSsFacturas and POSsRemitos. The same FormularioNumerador
        /// can therefore be linked in both roles independently.
        /// </summary>
        [DataMember]
        public FormularioNumerador ImpresoraFacturas
        {
            get { return _impresoraFacturas; }
            set
            {
                if (!ReferenceEquals(_impresoraFacturas, value))
                {
                    FormularioNumerador previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _impresoraFacturas;
                    }
                    _impresoraFacturas = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImpresoraFacturas(previousValue);
                        OnNavigationPropertyChanged("ImpresoraFacturas");
                    }
                }
            }
        }
        private FormularioNumerador _impresoraFacturas;
    
        [DataMember]
        public FormularioNumerador ImpresoraRemitos
        {
            get { return _impresoraRemitos; }
            set
            {
                if (!ReferenceEquals(_impresoraRemitos, value))
                {
                    FormularioNumerador previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _impresoraRemitos;
                    }
                    _impresoraRemitos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImpresoraRemitos(previousValue);
                        OnNavigationPropertyChanged("ImpresoraRemitos");
                    }
                }
            }
        }
        private FormularioNumerador _impresoraRemitos;
    
        /// <summary>
        /// This association is required: its fixup copies IDMoneda into the key when a Moneda is
        /// assigned, and keeps the last key when the reference is cleared.
        /// </summary>
        [DataMember]
        public Moneda MonedaFacturacionDefault
        {
            get { return _monedaFacturacionDefault; }
            set
            {
                if (!ReferenceEquals(_monedaFacturacionDefault, value))
                {
                    Moneda previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _monedaFacturacionDefault;
                    }
                    _monedaFacturacionDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMonedaFacturacionDefault(previousValue);
                        OnNavigationPropertyChanged("MonedaFacturacionDefault");
                    }
                }
            }
        }
        private Moneda _monedaFacturacionDefault;
    
        /// <summary>
        /// FixupSucursal copies the new Sucursal's IDSucursal into the key. When the reference is
        /// set to null the key keeps its value, which is what Validate checks next to the
        /// reference.
        /// </summary>
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _sucursal;
                    }
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;
    
        /// <summary>
        /// Assigning a TipoDocumento links this POS into its POSs and copies IDTipoDocumento into
        /// the key. Clearing the reference unlinks it but leaves the key as it was.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocumentoFacturacionDefault
        {
            get { return _tipoDocumentoFacturacionDefault; }
            set
            {
                if (!ReferenceEquals(_tipoDocumentoFacturacionDefault, value))
                {
                    TipoDocumento previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _tipoDocumentoFacturacionDefault;
                    }
                    _tipoDocumentoFacturacionDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocumentoFacturacionDefault(previousValue);
                        OnNavigationPropertyChanged("TipoDocumentoFacturacionDefault");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocumentoFacturacionDefault;
    
        /// <summary>
        /// The items are ConfiguracionMenuPOS entities. FixupTiposDocumentoUsuarios sets each added
        /// item's POS to this entity, and the setter refuses replacement while tracking is on.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionMenuPOS> TiposDocumentoUsuarios
        {
            get
            {
                if (_tiposDocumentoUsuarios == null)
                {
                    _tiposDocumentoUsuarios = new TrackableCollection<ConfiguracionMenuPOS>();
                    _tiposDocumentoUsuarios.CollectionChanged += FixupTiposDocumentoUsuarios;
                }
                return _tiposDocumentoUsuarios;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumentoUsuarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposDocumentoUsuarios != null)
                    {
                        _tiposDocumentoUsuarios.CollectionChanged -= FixupTiposDocumentoUsuarios;
                    }
                    _tiposDocumentoUsuarios = value;
                    if (_tiposDocumentoUsuarios != null)
                    {
                        _tiposDocumentoUsuarios.CollectionChanged += FixupTiposDocumentoUsuarios;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("TiposDocumentoUsuarios");
                    }
                }
            }
        }
        private TrackableCollection<ConfiguracionMenuPOS> _tiposDocumentoUsuarios;
    
        /// <summary>
        /// Assigning an Imagen links this POS into the image's POSsImgFondo and copies IDImagen
        /// into IDImagenFondo. Clearing it resets the key to null.
        /// </summary>
        [DataMember]
        public Imagen ImagenFondo
        {
            get { return _imagenFondo; }
            set
            {
                if (!ReferenceEquals(_imagenFondo, value))
                {
                    Imagen previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _imagenFondo;
                    }
                    _imagenFondo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImagenFondo(previousValue);
                        OnNavigationPropertyChanged("ImagenFondo");
                    }
                }
            }
        }
        private Imagen _imagenFondo;
    
        [DataMember]
        public TrackableCollection<AnulacionFormulario> AnulacionesFormularios
        {
            get
            {
                if (_anulacionesFormularios == null)
                {
                    _anulacionesFormularios = new TrackableCollection<AnulacionFormulario>();
                    _anulacionesFormularios.CollectionChanged += FixupAnulacionesFormularios;
                }
                return _anulacionesFormularios;
            }
            set
            {
                if (!ReferenceEquals(_anulacionesFormularios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_anulacionesFormularios != null)
                    {
                        _anulacionesFormularios.CollectionChanged -= FixupAnulacionesFormularios;
                    }
                    _anulacionesFormularios = value;
                    if (_anulacionesFormularios != null)
                    {
                        _anulacionesFormularios.CollectionChanged += FixupAnulacionesFormularios;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("AnulacionesFormularios");
                    }
                }
            }
        }
        private TrackableCollection<AnulacionFormulario> _anulacionesFormularios;
    
        [DataMember]
        public TrackableCollection<ReimpresionDocumento> ReimpresionesDocumentos
        {
            get
            {
                if (_reimpresionesDocumentos == null)
                {
                    _reimpresionesDocumentos = new TrackableCollection<ReimpresionDocumento>();
                    _reimpresionesDocumentos.CollectionChanged += FixupReimpresionesDocumentos;
                }
                return _reimpresionesDocumentos;
            }
            set
            {
                if (!ReferenceEquals(_reimpresionesDocumentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_reimpresionesDocumentos != null)
                    {
                        _reimpresionesDocumentos.CollectionChanged -= FixupReimpresionesDocumentos;
                    }
                    _reimpresionesDocumentos = value;
                    if (_reimpresionesDocumentos != null)
                    {
                        _reimpresionesDocumentos.CollectionChanged += FixupReimpresionesDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("ReimpresionesDocumentos");
                    }
                }
            }
        }
        private TrackableCollection<ReimpresionDocumento> _reimpresionesDocumentos;
    
        [DataMember]
        public TrackableCollection<Autorizacion> Autorizacions
        {
            get
            {
                if (_autorizacions == null)
                {
                    _autorizacions = new TrackableCollection<Autorizacion>();
                    _autorizacions.CollectionChanged += FixupAutorizacions;
                }
                return _autorizacions;
            }
            set
            {
                if (!ReferenceEquals(_autorizacions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_autorizacions != null)
                    {
                        _autorizacions.CollectionChanged -= FixupAutorizacions;
                    }
                    _autorizacions = value;
                    if (_autorizacions != null)
                    {
                        _autorizacions.CollectionChanged += FixupAutorizacions;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("Autorizacions");
                    }
                }
            }
        }
        private TrackableCollection<Autorizacion> _autorizacions;
    
        /// <summary>
        /// This works like Documentos: the collection is created on first read, its items are kept
        /// pointing at this POS by FixupDOCUMENTO_FORMULARIO_OTROS, and replacement is refused
        /// while tracking is on.
        /// </summary>
        [DataMember]
        public TrackableCollection<DocumentoFormularioOtros> DOCUMENTO_FORMULARIO_OTROS
        {
            get
            {
                if (_dOCUMENTO_FORMULARIO_OTROS == null)
                {
                    _dOCUMENTO_FORMULARIO_OTROS = new TrackableCollection<DocumentoFormularioOtros>();
                    _dOCUMENTO_FORMULARIO_OTROS.CollectionChanged += FixupDOCUMENTO_FORMULARIO_OTROS;
                }
                return _dOCUMENTO_FORMULARIO_OTROS;
            }
            set
            {
                if (!ReferenceEquals(_dOCUMENTO_FORMULARIO_OTROS, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_dOCUMENTO_FORMULARIO_OTROS != null)
                    {
                        _dOCUMENTO_FORMULARIO_OTROS.CollectionChanged -= FixupDOCUMENTO_FORMULARIO_OTROS;
                    }
                    _dOCUMENTO_FORMULARIO_OTROS = value;
                    if (_dOCUMENTO_FORMULARIO_OTROS != null)
                    {
                        _dOCUMENTO_FORMULARIO_OTROS.CollectionChanged += FixupDOCUMENTO_FORMULARIO_OTROS;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("DOCUMENTO_FORMULARIO_OTROS");
                    }
                }
            }
        }
        private TrackableCollection<DocumentoFormularioOtros> _dOCUMENTO_FORMULARIO_OTROS;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// A scalar change moves an Unchanged or Modified entity to Modified. Added and Deleted are
        /// left alone, so an insert or a delete is not turned into an update. Example: a new POS in
        /// Added that gets Numero = 4 stays Added.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// This raises the notification without touching the state. A reference change marks the
        /// entity Modified only indirectly, when its fixup rewrites a key through the scalar
        /// setter. Replacing a collection does not change the state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so subscribers attach through an
        /// INotifyPropertyChanged reference, and handlers are stored in the private
        /// _propertyChanged delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker is a [DataMember], so its state and recorded originals travel with the
        /// entity. Every setter in the class reads this property, so the first property access on a
        /// fresh POS creates the tracker. The setter moves the HandleObjectStateChanging
        /// subscription to the new tracker, so a tracker that has been replaced can no longer clear
        /// this entity's navigation properties.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// When the tracker moves to Deleted, every reference and collection is emptied through its
        /// normal setter and handler. This POS is removed from each related entity's back
        /// collection, and each child that still points here loses its POS. Other state changes are
        /// ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascading deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any state change on the principal other than Deleted leaves this POS as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// This flag is true only between OnDeserializingMethod and OnDeserializedMethod. Every
        /// Fixup method and every foreign-key setter's reference check reads it.
        /// </summary>
        private bool _IsDeserializing;
        protected bool IsDeserializing
        {
            get { return _IsDeserializing; }
            private set { _IsDeserializing = value; }
        }

        /// <summary>
        /// The DataContract serializer calls this before any member is set. From then on the Fixup
        /// handlers return at once, so members can arrive in any order without overwriting each
        /// other or the keys.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// This runs after all members are set. Fixup resumes and tracking is turned on, so only
        /// edits made after deserialization are recorded. From this point IDPOS can change only in
        /// the Added state, and whole collections can no longer be replaced.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each null assignment runs its Fixup. For the nullable keys IDCajaAcumula,
        /// IDImpresoraFacturas, IDImpresoraRemitos and IDImagenFondo, this also resets the key to
        /// null. IDSucursal, IDMonedaFacturacionDefault and IDTipoDocumentoFacturacionDefault keep
        /// their values. Each collection's Clear goes through that collection's change handler.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CajaAcumula = null;
            Documentos.Clear();
            ImpresoraFacturas = null;
            ImpresoraRemitos = null;
            MonedaFacturacionDefault = null;
            Sucursal = null;
            TipoDocumentoFacturacionDefault = null;
            TiposDocumentoUsuarios.Clear();
            ImagenFondo = null;
            AnulacionesFormularios.Clear();
            ReimpresionesDocumentos.Clear();
            Autorizacions.Clear();
            DOCUMENTO_FORMULARIO_OTROS.Clear();
        }
    
        /// <summary>
        /// Both ends are kept in step: this POS is removed from the previous Caja's POSs, added
        /// once to the new Caja's POSs, and IDCaja is copied into the key. The CajaAcumula setter
        /// passes only previousValue, so skipKeys is false there and clearing the reference also
        /// clears the key.
        /// </summary>
        private void FixupCajaAcumula(Caja previousValue, bool skipKeys = false)
        {
            // During deserialization the serialized references and keys are already consistent as
            // they arrive, so nothing is rewritten.
            if (IsDeserializing)
            {
                return;
            }
    
            // Membership is checked first, so the old Caja's collection changes only when this POS
            // is really in it.
            if (previousValue != null && previousValue.POSs.Contains(this))
            {
                previousValue.POSs.Remove(this);
            }

            if (CajaAcumula != null)
            {
                if (!CajaAcumula.POSs.Contains(this))
                {
                    CajaAcumula.POSs.Add(this);
                }
                // The key is written through the IDCajaAcumula setter. The reference already
                // matches, so that setter does not null it again, and it marks the entity Modified
                // if the key actually changed.
                IDCajaAcumula = CajaAcumula.IDCaja;
            }
            else if(!skipKeys)
            {
                IDCajaAcumula = default(Nullable<long>);
            }
    
            // This step keeps the original-value bookkeeping. Example: the reference goes from A
            // to B, so no entry exists yet and A is recorded. If it later goes from B back to A,
            // the stored entry equals the current A and is removed, because the association is
            // back where it started.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CajaAcumula") 
                    && (ChangeTracker.OriginalValues["CajaAcumula"] == CajaAcumula))
                {
                    ChangeTracker.OriginalValues.Remove("CajaAcumula");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CajaAcumula", previousValue);
                }
                // A related Caja attached while this POS is tracked is asked to StartTracking, so
                // later edits to it are recorded as well.
                if (CajaAcumula != null && !CajaAcumula.ChangeTracker.ChangeTrackingEnabled)
                {
                    CajaAcumula.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This follows the same steps as FixupCajaAcumula, but uses the FormularioNumerador's
        /// POSsFacturas back collection and copies IDImpresora into IDImpresoraFacturas.
        /// </summary>
        private void FixupImpresoraFacturas(FormularioNumerador previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.POSsFacturas.Contains(this))
            {
                previousValue.POSsFacturas.Remove(this);
            }

            if (ImpresoraFacturas != null)
            {
                if (!ImpresoraFacturas.POSsFacturas.Contains(this))
                {
                    ImpresoraFacturas.POSsFacturas.Add(this);
                }
                IDImpresoraFacturas = ImpresoraFacturas.IDImpresora;
            }
            else if(!skipKeys)
            {
                IDImpresoraFacturas = default(Nullable<long>);
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpresoraFacturas") 
                    && (ChangeTracker.OriginalValues["ImpresoraFacturas"] == ImpresoraFacturas))
                {
                    ChangeTracker.OriginalValues.Remove("ImpresoraFacturas");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImpresoraFacturas", previousValue);
                }
                if (ImpresoraFacturas != null && !ImpresoraFacturas.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImpresoraFacturas.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This follows the same steps as FixupImpresoraFacturas, but uses the POSsRemitos back
        /// collection and the IDImpresoraRemitos key. Clearing the reference resets the key to
        /// null.
        /// </summary>
        private void FixupImpresoraRemitos(FormularioNumerador previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.POSsRemitos.Contains(this))
            {
                previousValue.POSsRemitos.Remove(this);
            }

            if (ImpresoraRemitos != null)
            {
                if (!ImpresoraRemitos.POSsRemitos.Contains(this))
                {
                    ImpresoraRemitos.POSsRemitos.Add(this);
                }
                IDImpresoraRemitos = ImpresoraRemitos.IDImpresora;
            }
            else if(!skipKeys)
            {
                IDImpresoraRemitos = default(Nullable<long>);
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpresoraRemitos") 
                    && (ChangeTracker.OriginalValues["ImpresoraRemitos"] == ImpresoraRemitos))
                {
                    ChangeTracker.OriginalValues.Remove("ImpresoraRemitos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImpresoraRemitos", previousValue);
                }
                if (ImpresoraRemitos != null && !ImpresoraRemitos.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImpresoraRemitos.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Unlike the nullable associations, there is no skipKeys parameter and no else branch.
        /// Setting MonedaFacturacionDefault to null unlinks this POS from the old Moneda but leaves
        /// IDMonedaFacturacionDefault at its last value. Example: key 2, reference cleared, key
        /// still 2.
        /// </summary>
        private void FixupMonedaFacturacionDefault(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.POSs.Contains(this))
            {
                previousValue.POSs.Remove(this);
            }
    
            if (MonedaFacturacionDefault != null)
            {
                if (!MonedaFacturacionDefault.POSs.Contains(this))
                {
                    MonedaFacturacionDefault.POSs.Add(this);
                }
                IDMonedaFacturacionDefault = MonedaFacturacionDefault.IDMoneda;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MonedaFacturacionDefault") 
                    && (ChangeTracker.OriginalValues["MonedaFacturacionDefault"] == MonedaFacturacionDefault))
                {
                    ChangeTracker.OriginalValues.Remove("MonedaFacturacionDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MonedaFacturacionDefault", previousValue);
                }
                if (MonedaFacturacionDefault != null && !MonedaFacturacionDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    MonedaFacturacionDefault.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This has the same shape as the Moneda fixup. After Sucursal = null the key keeps its
        /// value, so Validate still passes for a POS whose IDSucursal is not zero.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.POSs.Contains(this))
            {
                previousValue.POSs.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.POSs.Contains(this))
                {
                    Sucursal.POSs.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") 
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This has the same shape as FixupSucursal. It copies IDTipoDocumento into the key when a
        /// TipoDocumento is assigned and leaves the key alone when the reference is cleared.
        /// </summary>
        private void FixupTipoDocumentoFacturacionDefault(TipoDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.POSs.Contains(this))
            {
                previousValue.POSs.Remove(this);
            }
    
            if (TipoDocumentoFacturacionDefault != null)
            {
                if (!TipoDocumentoFacturacionDefault.POSs.Contains(this))
                {
                    TipoDocumentoFacturacionDefault.POSs.Add(this);
                }
                IDTipoDocumentoFacturacionDefault = TipoDocumentoFacturacionDefault.IDTipoDocumento;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumentoFacturacionDefault") 
                    && (ChangeTracker.OriginalValues["TipoDocumentoFacturacionDefault"] == TipoDocumentoFacturacionDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocumentoFacturacionDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumentoFacturacionDefault", previousValue);
                }
                if (TipoDocumentoFacturacionDefault != null && !TipoDocumentoFacturacionDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocumentoFacturacionDefault.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This follows the same steps as FixupCajaAcumula, but uses the Imagen's POSsImgFondo
        /// collection and copies IDImagen into IDImagenFondo.
        /// </summary>
        private void FixupImagenFondo(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.POSsImgFondo.Contains(this))
            {
                previousValue.POSsImgFondo.Remove(this);
            }

            if (ImagenFondo != null)
            {
                if (!ImagenFondo.POSsImgFondo.Contains(this))
                {
                    ImagenFondo.POSsImgFondo.Add(this);
                }
                IDImagenFondo = ImagenFondo.IDImagen;
            }
            else if(!skipKeys)
            {
                IDImagenFondo = default(Nullable<long>);
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenFondo") 
                    && (ChangeTracker.OriginalValues["ImagenFondo"] == ImagenFondo))
                {
                    ChangeTracker.OriginalValues.Remove("ImagenFondo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImagenFondo", previousValue);
                }
                if (ImagenFondo != null && !ImagenFondo.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImagenFondo.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This runs on every change to Documentos. Each added item is pointed at this POS, made to
        /// start tracking if this POS tracks, and recorded as an addition. A removed item loses its
        /// POS only if that POS is still this one. Example: a document is added to B's Documentos,
        /// so its POS becomes B, and is then removed from A's; the reference check fails and its
        /// POS stays B.
        /// </summary>
        private void FixupDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Documento item in e.NewItems)
                {
                    item.POS = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The string passed is the property name "Documentos", so the recorded
                        // addition is tied to this collection.
                        ChangeTracker.RecordAdditionToCollectionProperties("Documentos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Documento item in e.OldItems)
                {
                    // The reference check stops the removal from undoing a link to another POS
                    // that was made before this event.
                    if (ReferenceEquals(item.POS, this))
                    {
                        item.POS = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documentos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// This uses the same pattern as FixupDocumentos for ConfiguracionMenuPOS items. Additions
        /// and removals are recorded under "TiposDocumentoUsuarios", the property name.
        /// </summary>
        private void FixupTiposDocumentoUsuarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionMenuPOS item in e.NewItems)
                {
                    item.POS = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumentoUsuarios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfiguracionMenuPOS item in e.OldItems)
                {
                    if (ReferenceEquals(item.POS, this))
                    {
                        item.POS = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumentoUsuarios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// This uses the same pattern as FixupDocumentos for AnulacionFormulario items, recorded
        /// under "AnulacionesFormularios". A removed item keeps its POS if that POS has already
        /// changed.
        /// </summary>
        private void FixupAnulacionesFormularios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AnulacionFormulario item in e.NewItems)
                {
                    item.POS = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AnulacionesFormularios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (AnulacionFormulario item in e.OldItems)
                {
                    if (ReferenceEquals(item.POS, this))
                    {
                        item.POS = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AnulacionesFormularios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// This uses the same pattern as FixupDocumentos for ReimpresionDocumento items, recorded
        /// under "ReimpresionesDocumentos". Added items start tracking only while this POS tracks.
        /// </summary>
        private void FixupReimpresionesDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReimpresionDocumento item in e.NewItems)
                {
                    item.POS = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReimpresionesDocumentos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReimpresionDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.POS, this))
                    {
                        item.POS = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReimpresionesDocumentos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// This uses the same pattern as FixupDocumentos for Autorizacion items, recorded under
        /// "Autorizacions", the property name exactly as spelled.
        /// </summary>
        private void FixupAutorizacions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Autorizacion item in e.NewItems)
                {
                    item.POS = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Autorizacions", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Autorizacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.POS, this))
                    {
                        item.POS = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Autorizacions", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// This uses the same pattern as FixupDocumentos for DocumentoFormularioOtros items,
        /// recorded under "DOCUMENTO_FORMULARIO_OTROS".
        /// </summary>
        private void FixupDOCUMENTO_FORMULARIO_OTROS(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.NewItems)
                {
                    item.POS = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DOCUMENTO_FORMULARIO_OTROS", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.OldItems)
                {
                    if (ReferenceEquals(item.POS, this))
                    {
                        item.POS = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DOCUMENTO_FORMULARIO_OTROS", item);
                    }
                }
            }
        }

        #endregion
        #region GeneratedCode
        /// <summary>
        /// Entities with an ID above zero hash by their key, so two instances with ID 42 both
        /// return 42. An unsaved POS with ID 0 falls back to the default reference-based hash. The
        /// long ID is cast to int.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Only the Sucursal association is checked, and either the key or the reference is enough.
        /// Example: new POS() has IDSucursal 0 and no Sucursal, so it throws
        /// InvalidPropertyValueException naming "Sucursal". IDSucursal 5 with no loaded Sucursal
        /// passes. No other property is checked here.
        /// </summary>
        public void Validate()
        {
            if (IDSucursal == 0 && this.Sucursal == null)
                throw new InvalidPropertyValueException(this, "Sucursal");
        }
        #endregion
    }

    public partial class POS
    {
        #region Constructor
        /// <summary>
        /// Every field keeps its default value and no tracker is created. The first property access
        /// creates one through the ChangeTracker getter.
        /// </summary>
        public POS()
        {
        }

        /// <summary>
        /// Descripcion is set before IDPOS, and both go through the ChangeTracker. IDPOS throws if
        /// that tracker is already enabled and not in the Added state.
        /// </summary>
        public POS(string descripcion, long idPos) : this()
        {
            Descripcion = descripcion;
            IDPOS = idPos;
        }
        #endregion

        #region Implementacion de Interfaces
        /// <summary>
        /// Obtengo las propiedades que definen la unicidad del documento
        /// </summary>
        /// <returns> una lista con las restricciones de unicidad </returns> 
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var keys = new List<UniqueConstraint>();
            // This is one composite rule built from the Sucursal reference and Numero, with null
            // as the first constructor argument. The list always holds exactly this one entry.
            keys.Add(new UniqueConstraint<POS>(null, x => x.Sucursal, x => x.Numero));

            return keys;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while GetHashCode is defined by ID. Any
            // change to either method has to keep equal entities hashing alike.
            return this.IsEntityEqual(o);
        }

        #endregion

        #region Helpers
        public bool EsPosConSyncrinonizacion
        {
            get
            {
                // Both a value and a positive value are required. Example: a null IntervaloSync
                // gives false, 0 gives false, -5 gives false, and 30 gives true.
                return IntervaloSync.HasValue && IntervaloSync.Value > 0;
            }
        }
        #endregion
    }
}
