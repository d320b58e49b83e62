/*
 * Defines a serializable currency entity that records its own edits and keeps both ends of its
 * one-to-many links consistent. Each scalar setter hands the previous value to the ChangeTracker
 * before assigning, then calls OnPropertyChanged, which moves the entity to Modified unless it is
 * Added or Deleted. Each child collection is created on first read and wired to a Fixup handler;
 * on add or remove, that handler sets or clears the child's back reference and records the change
 * when tracking is on. Deserialization suspends the fixups and turns tracking on when it ends.
 * Moving to Deleted empties every collection, and for the cotizaciones collection it also cascades
 * the deletion to the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;


namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer write each shared object once and refer back to it
    /// afterwards, which the two-way links between this entity and its children need in order to
    /// serialize at all. The KnownType list names the related entity types that may appear in a
    /// serialized graph rooted here.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(CuponesConciliacion))]
    [KnownType(typeof(PrecioProveedor))]
    [KnownType(typeof(ReciboMedioPago))]
    [KnownType(typeof(ConfContableEmpresaGen))]
    [KnownType(typeof(Costo))]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(FacturaMedioPago))]
    [KnownType(typeof(ListaPrecio))]
    [KnownType(typeof(MonedaCotizacion))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(PrecioCompetencia))]
    [KnownType(typeof(ArqueoValorCaja))]
    [KnownType(typeof(ConfiguracionMenuPOS))]
    [KnownType(typeof(ConfiguracionContableTarjetaCredito))]
    [KnownType(typeof(ConfiguracionContableUnidadGestion))]
    [KnownType(typeof(ImpuestoEmpresa))]
    [KnownType(typeof(TipoMovimientoCajaEmpresa))]
    [KnownType(typeof(TipoMedioPagoEmpresa))]
    [KnownType(typeof(CajaFondoFijo))]
    [KnownType(typeof(ConfiguracionContableVale))]
    [KnownType(typeof(FacturaTerminoPago))]
    public class Moneda : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        /// <summary>
        /// Three-letter ISO 4217 currency codes: the Uruguayan peso here, then the Argentine peso
        /// and the US dollar.
        /// </summary>
        public const string CODIGO_MONEDA_PESOS_UY = "UYU";
        public const string CODIGO_MONEDA_PESOS_ARG = "ARS";
        public const string CODIGO_MONEDA_USD = "USD";

        /// <summary>
        /// Generic key accessor for the entity interfaces. It reads the same field as IDMoneda, so
        /// its value changes only through that property and its key-protection rule.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDMoneda;
            }
            private set { }
        }

        /// <summary>
        /// Gives the key property name without an instance; the per-instance IDPropertyName below
        /// returns the same text.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDMoneda";
            }
        }

        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDMoneda";
            }
            private set { }
        }

        /// <summary>
        /// Both this static flag and the instance HasOnePropertyID report true: the key is the
        /// single property IDMoneda, not a composite of several.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }


        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }

        #region Primitive Properties
    
        /// <summary>
        /// Primary key. Once tracking is enabled, it can change only while the entity is in the
        /// Added state; in any other state the setter throws before touching the field. Unlike the
        /// other scalar setters, it records no original value. Assigning the value it already holds
        /// is a no-op and never throws, whatever the state.
        /// </summary>
        [DataMember]
        public long IDMoneda
        {
            get
            {
                return _iDMoneda;
            }
            set
            {
                if (_iDMoneda != value)
                {
                    // Example: a tracked entity in the Unchanged state holding 3 throws on
                    // IDMoneda = 5. The same assignment succeeds on an Added entity, and also on
                    // one whose tracking is still off.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMoneda' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written before the notification, so PropertyChanged listeners
                    // that read IDMoneda or ID already see the new key.
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        private long _iDMoneda;
    
        /// <summary>
        /// Pattern shared by every scalar setter below. An equal value does nothing. Otherwise the
        /// old value goes to RecordOriginalValue before the field is overwritten, and only then is
        /// the change announced. Swapping the first two steps would hand the tracker the new value
        /// as if it were the original.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                // The string != operator compares contents, so assigning an equal string held in a
                // different instance is ignored and raises nothing.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        /// <summary>
        /// Display symbol. SimboloForMask derives an escaped copy of it, Validate trims it and
        /// rejects an empty result, and GetUniqueKeyProperties lists it as unique.
        /// </summary>
        [DataMember]
        public string Simbolo
        {
            get
            {
                return _simbolo;
            }
            set
            {
                if (_simbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("Simbolo", _simbolo);
                    _simbolo = value;
                    OnPropertyChanged("Simbolo");
                }
            }
        }
        private string _simbolo;
    
        /// <summary>
        /// Currency code. Validate trims it and requires it non-empty, and GetUniqueKeyProperties
        /// declares it unique among Moneda rows.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;
    
        /// <summary>
        /// Numeric storage behind the TipoRedondeo enum property. The setter is internal, so
        /// callers outside this assembly change it through that wrapper, which casts between the
        /// enum and this long.
        /// </summary>
        [DataMember]
        public long tTipoRedondeo
        {
            get
            {
                return _tTipoRedondeo;
            }
            internal set
            {
                if (_tTipoRedondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoRedondeo", _tTipoRedondeo);
                    _tTipoRedondeo = value;
                    OnPropertyChanged("tTipoRedondeo");
                }
            }
        }
        private long _tTipoRedondeo;
    
        /// <summary>
        /// Audit data. The creation user and date are non-nullable, so they always hold some value,
        /// zero and DateTime.MinValue by default. The modification pair below is Nullable and stays
        /// null until assigned. All four use the record-then-notify setter.
        /// </summary>
        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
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
            get
            {
                return _fechaCreacion;
            }
            set
            {
                // DateTime equality compares ticks, so reassigning the same instant neither
                // records an original value nor marks the entity Modified.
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
            get
            {
                return _usrModificacion;
            }
            set
            {
                // Lifted comparison on a Nullable: null against a value counts as a change, while
                // two nulls compare equal, so clearing an already-null field does nothing.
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
            get
            {
                return _fechaModificacion;
            }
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
        /// Three optional doubles and three strings follow, each with the same tracked setter.
        /// Nothing in this class reads them or places rules on their contents.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // Lifted != on double? treats NaN as unequal to itself, so assigning NaN when the
                // field already holds NaN still records an original value and raises a
                // notification.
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
            get
            {
                return _dato2;
            }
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
            get
            {
                return _dato3;
            }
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
            get
            {
                return _dato4;
            }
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
            get
            {
                return _dato5;
            }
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
            get
            {
                return _dato6;
            }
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
        /// The comparison here is by array reference, not by content. Assigning a new array with
        /// identical bytes counts as a change and is recorded, while altering bytes inside the
        /// current array raises nothing and records nothing.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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
        /// Ordinary tracked flag. Setting it goes through OnPropertyChanged like any scalar, so it
        /// yields Modified, not Deleted, on an Unchanged entity.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get
            {
                return _borrado;
            }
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Pattern shared by every collection below. The getter creates an empty collection on
        /// first read and subscribes its Fixup handler, so callers never get null. The setter
        /// refuses replacement while tracking is on unless ManualPropertySet is raised, moves the
        /// Fixup subscription from the old collection to the new one, and then announces the swap
        /// through OnNavigationPropertyChanged, which leaves the tracking state alone.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoValorCaja> ArqueosValoresCaja
        {
            get
            {
                if (_arqueosValoresCaja == null)
                {
                    _arqueosValoresCaja = new TrackableCollection<ArqueoValorCaja>();
                    _arqueosValoresCaja.CollectionChanged += FixupArqueosValoresCaja;
                }
                return _arqueosValoresCaja;
            }
            set
            {
                // ReferenceEquals makes assigning the very same collection object a no-op, and
                // that case never throws even with tracking enabled.
                if (!ReferenceEquals(_arqueosValoresCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // Unsubscribing the outgoing collection stops later edits to it from writing
                    // back references onto this entity or recording changes here.
                    if (_arqueosValoresCaja != null)
                    {
                        _arqueosValoresCaja.CollectionChanged -= FixupArqueosValoresCaja;
                    }
                    // Items already inside an assigned collection are not passed through
                    // FixupArqueosValoresCaja; only later additions and removals are. Their Moneda
                    // links are therefore left exactly as they were before the assignment.
                    _arqueosValoresCaja = value;
                    if (_arqueosValoresCaja != null)
                    {
                        _arqueosValoresCaja.CollectionChanged += FixupArqueosValoresCaja;
                    }
                    // When ManualPropertySet is raised, the swap happens silently, without a
                    // PropertyChanged event.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ArqueosValoresCaja");
                }
            }
        }
        private TrackableCollection<ArqueoValorCaja> _arqueosValoresCaja;
    
        /// <summary>
        /// Costo children. Same lazy creation and guarded replacement, with membership changes
        /// handled by FixupCostosSKUs.
        /// </summary>
        [DataMember]
        public TrackableCollection<Costo> CostosSKUs
        {
            get
            {
                if (_costosSKUs == null)
                {
                    _costosSKUs = new TrackableCollection<Costo>();
                    _costosSKUs.CollectionChanged += FixupCostosSKUs;
                }
                return _costosSKUs;
            }
            set
            {
                if (!ReferenceEquals(_costosSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_costosSKUs != null)
                    {
                        _costosSKUs.CollectionChanged -= FixupCostosSKUs;
                    }
                    _costosSKUs = value;
                    if (_costosSKUs != null)
                    {
                        _costosSKUs.CollectionChanged += FixupCostosSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CostosSKUs");
                }
            }
        }
        private TrackableCollection<Costo> _costosSKUs;
    
        /// <summary>
        /// Documento children, handled by FixupDocumentos. Replacing the collection leaves the
        /// Moneda links of the items it already holds untouched.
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
                if (!ReferenceEquals(_documentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged -= FixupDocumentos;
                    }
                    _documentos = value;
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged += FixupDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Documentos");
                }
            }
        }
        private TrackableCollection<Documento> _documentos;
    
        /// <summary>
        /// Empresa children, handled by FixupEmpresas. Reading this property is enough to create
        /// and wire an empty collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Empresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    _empresas = new TrackableCollection<Empresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                if (!ReferenceEquals(_empresas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
                }
            }
        }
        private TrackableCollection<Empresa> _empresas;
    
        /// <summary>
        /// FacturaMedioPago children. Add and remove events go through FixupFacturasMediosPago,
        /// which points each item's Moneda here.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMediosPago
        {
            get
            {
                if (_facturasMediosPago == null)
                {
                    _facturasMediosPago = new TrackableCollection<FacturaMedioPago>();
                    _facturasMediosPago.CollectionChanged += FixupFacturasMediosPago;
                }
                return _facturasMediosPago;
            }
            set
            {
                if (!ReferenceEquals(_facturasMediosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_facturasMediosPago != null)
                    {
                        _facturasMediosPago.CollectionChanged -= FixupFacturasMediosPago;
                    }
                    _facturasMediosPago = value;
                    if (_facturasMediosPago != null)
                    {
                        _facturasMediosPago.CollectionChanged += FixupFacturasMediosPago;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasMediosPago");
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _facturasMediosPago;
    
        /// <summary>
        /// ListaPrecio children, handled by FixupListasPrecios. Like its siblings, the setter
        /// throws while tracking is on unless ManualPropertySet is raised.
        /// </summary>
        [DataMember]
        public TrackableCollection<ListaPrecio> ListasPrecios
        {
            get
            {
                if (_listasPrecios == null)
                {
                    _listasPrecios = new TrackableCollection<ListaPrecio>();
                    _listasPrecios.CollectionChanged += FixupListasPrecios;
                }
                return _listasPrecios;
            }
            set
            {
                if (!ReferenceEquals(_listasPrecios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_listasPrecios != null)
                    {
                        _listasPrecios.CollectionChanged -= FixupListasPrecios;
                    }
                    _listasPrecios = value;
                    if (_listasPrecios != null)
                    {
                        _listasPrecios.CollectionChanged += FixupListasPrecios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasPrecios");
                }
            }
        }
        private TrackableCollection<ListaPrecio> _listasPrecios;
    
        /// <summary>
        /// The one collection that takes part in cascade deletion. Besides the Fixup handler, each
        /// item's HandleCascadeDelete is subscribed to this entity's
        /// ChangeTracker.ObjectStateChanging. A later move of this entity to Deleted then marks
        /// those items deleted too.
        /// </summary>
        [DataMember]
        public TrackableCollection<MonedaCotizacion> MonedasCotizaciones
        {
            get
            {
                if (_monedasCotizaciones == null)
                {
                    _monedasCotizaciones = new TrackableCollection<MonedaCotizacion>();
                    _monedasCotizaciones.CollectionChanged += FixupMonedasCotizaciones;
                }
                return _monedasCotizaciones;
            }
            set
            {
                if (!ReferenceEquals(_monedasCotizaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The outgoing collection is detached twice over: from the Fixup handler, and
                    // item by item from the cascade subscription, so a later deletion of this
                    // entity no longer reaches those items.
                    if (_monedasCotizaciones != null)
                    {
                        _monedasCotizaciones.CollectionChanged -= FixupMonedasCotizaciones;
                        foreach (var item in _monedasCotizaciones)
                        {
                            // HandleCascadeDelete is an instance method of MonedaCotizacion, so
                            // each subscription or unsubscription targets one particular item.
                            var wrapper = item;
                            ChangeTracker.ObjectStateChanging -= wrapper.HandleCascadeDelete;
                        }
                    }
                    _monedasCotizaciones = value;
                    // Items already present in the incoming collection are subscribed here,
                    // because FixupMonedasCotizaciones only sees items added after assignment.
                    if (_monedasCotizaciones != null)
                    {
                        _monedasCotizaciones.CollectionChanged += FixupMonedasCotizaciones;
                        foreach (var item in _monedasCotizaciones)
                        {
                            var wrapper = item;
                            ChangeTracker.ObjectStateChanging += wrapper.HandleCascadeDelete;
                        }
                    }
                    // The cascade wiring above is done whether or not ManualPropertySet is raised;
                    // only the notification depends on it.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MonedasCotizaciones");
                }
            }
        }
        private TrackableCollection<MonedaCotizacion> _monedasCotizaciones;
    
        /// <summary>
        /// MovimientoCaja children, handled by FixupMovimientosCaja through each item's Moneda
        /// property.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientosCaja
        {
            get
            {
                if (_movimientosCaja == null)
                {
                    _movimientosCaja = new TrackableCollection<MovimientoCaja>();
                    _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                }
                return _movimientosCaja;
            }
            set
            {
                if (!ReferenceEquals(_movimientosCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged -= FixupMovimientosCaja;
                    }
                    _movimientosCaja = value;
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientosCaja");
                }
            }
        }
        private TrackableCollection<MovimientoCaja> _movimientosCaja;
    
        /// <summary>
        /// POS children, handled by FixupPOSs. Unlike the other collections, the back reference on
        /// the item is MonedaFacturacionDefault, not Moneda.
        /// </summary>
        [DataMember]
        public TrackableCollection<POS> POSs
        {
            get
            {
                if (_pOSs == null)
                {
                    _pOSs = new TrackableCollection<POS>();
                    _pOSs.CollectionChanged += FixupPOSs;
                }
                return _pOSs;
            }
            set
            {
                if (!ReferenceEquals(_pOSs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged -= FixupPOSs;
                    }
                    _pOSs = value;
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged += FixupPOSs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSs");
                }
            }
        }
        private TrackableCollection<POS> _pOSs;
    
        /// <summary>
        /// PrecioCompetencia children, handled by FixupPreciosCompetenciaSKUs.
        /// </summary>
        [DataMember]
        public TrackableCollection<PrecioCompetencia> PreciosCompetenciaSKUs
        {
            get
            {
                if (_preciosCompetenciaSKUs == null)
                {
                    _preciosCompetenciaSKUs = new TrackableCollection<PrecioCompetencia>();
                    _preciosCompetenciaSKUs.CollectionChanged += FixupPreciosCompetenciaSKUs;
                }
                return _preciosCompetenciaSKUs;
            }
            set
            {
                if (!ReferenceEquals(_preciosCompetenciaSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_preciosCompetenciaSKUs != null)
                    {
                        _preciosCompetenciaSKUs.CollectionChanged -= FixupPreciosCompetenciaSKUs;
                    }
                    _preciosCompetenciaSKUs = value;
                    if (_preciosCompetenciaSKUs != null)
                    {
                        _preciosCompetenciaSKUs.CollectionChanged += FixupPreciosCompetenciaSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosCompetenciaSKUs");
                }
            }
        }
        private TrackableCollection<PrecioCompetencia> _preciosCompetenciaSKUs;
    
        /// <summary>
        /// PrecioProveedor children, handled by FixupPreciosProveedoresSKU.
        /// </summary>
        [DataMember]
        public TrackableCollection<PrecioProveedor> PreciosProveedoresSKU
        {
            get
            {
                if (_preciosProveedoresSKU == null)
                {
                    _preciosProveedoresSKU = new TrackableCollection<PrecioProveedor>();
                    _preciosProveedoresSKU.CollectionChanged += FixupPreciosProveedoresSKU;
                }
                return _preciosProveedoresSKU;
            }
            set
            {
                if (!ReferenceEquals(_preciosProveedoresSKU, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_preciosProveedoresSKU != null)
                    {
                        _preciosProveedoresSKU.CollectionChanged -= FixupPreciosProveedoresSKU;
                    }
                    _preciosProveedoresSKU = value;
                    if (_preciosProveedoresSKU != null)
                    {
                        _preciosProveedoresSKU.CollectionChanged += FixupPreciosProveedoresSKU;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosProveedoresSKU");
                }
            }
        }
        private TrackableCollection<PrecioProveedor> _preciosProveedoresSKU;
    
        /// <summary>
        /// The property name and the element type differ here: items are ConfiguracionMenuPOS,
        /// while changes are recorded under the name TiposDocumentosUsuarios.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionMenuPOS> TiposDocumentosUsuarios
        {
            get
            {
                if (_tiposDocumentosUsuarios == null)
                {
                    _tiposDocumentosUsuarios = new TrackableCollection<ConfiguracionMenuPOS>();
                    _tiposDocumentosUsuarios.CollectionChanged += FixupTiposDocumentosUsuarios;
                }
                return _tiposDocumentosUsuarios;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumentosUsuarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tiposDocumentosUsuarios != null)
                    {
                        _tiposDocumentosUsuarios.CollectionChanged -= FixupTiposDocumentosUsuarios;
                    }
                    _tiposDocumentosUsuarios = value;
                    if (_tiposDocumentosUsuarios != null)
                    {
                        _tiposDocumentosUsuarios.CollectionChanged += FixupTiposDocumentosUsuarios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposDocumentosUsuarios");
                }
            }
        }
        private TrackableCollection<ConfiguracionMenuPOS> _tiposDocumentosUsuarios;
    
        /// <summary>
        /// ConfiguracionContableTarjetaCredito children, handled by
        /// FixupConfiguracionesContablesTarjetaCredito.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableTarjetaCredito> ConfiguracionesContablesTarjetaCredito
        {
            get
            {
                if (_configuracionesContablesTarjetaCredito == null)
                {
                    _configuracionesContablesTarjetaCredito = new TrackableCollection<ConfiguracionContableTarjetaCredito>();
                    _configuracionesContablesTarjetaCredito.CollectionChanged += FixupConfiguracionesContablesTarjetaCredito;
                }
                return _configuracionesContablesTarjetaCredito;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesContablesTarjetaCredito, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_configuracionesContablesTarjetaCredito != null)
                    {
                        _configuracionesContablesTarjetaCredito.CollectionChanged -= FixupConfiguracionesContablesTarjetaCredito;
                    }
                    _configuracionesContablesTarjetaCredito = value;
                    if (_configuracionesContablesTarjetaCredito != null)
                    {
                        _configuracionesContablesTarjetaCredito.CollectionChanged += FixupConfiguracionesContablesTarjetaCredito;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesContablesTarjetaCredito");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableTarjetaCredito> _configuracionesContablesTarjetaCredito;
    
        /// <summary>
        /// ConfiguracionContableUnidadGestion children, handled by
        /// FixupConfiguracionesContablesUnidadGestion.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableUnidadGestion> ConfiguracionesContablesUnidadGestion
        {
            get
            {
                if (_configuracionesContablesUnidadGestion == null)
                {
                    _configuracionesContablesUnidadGestion = new TrackableCollection<ConfiguracionContableUnidadGestion>();
                    _configuracionesContablesUnidadGestion.CollectionChanged += FixupConfiguracionesContablesUnidadGestion;
                }
                return _configuracionesContablesUnidadGestion;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesContablesUnidadGestion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_configuracionesContablesUnidadGestion != null)
                    {
                        _configuracionesContablesUnidadGestion.CollectionChanged -= FixupConfiguracionesContablesUnidadGestion;
                    }
                    _configuracionesContablesUnidadGestion = value;
                    if (_configuracionesContablesUnidadGestion != null)
                    {
                        _configuracionesContablesUnidadGestion.CollectionChanged += FixupConfiguracionesContablesUnidadGestion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesContablesUnidadGestion");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableUnidadGestion> _configuracionesContablesUnidadGestion;
    
        /// <summary>
        /// ImpuestoEmpresa children, handled by FixupImpuestosEmpresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<ImpuestoEmpresa> ImpuestosEmpresa
        {
            get
            {
                if (_impuestosEmpresa == null)
                {
                    _impuestosEmpresa = new TrackableCollection<ImpuestoEmpresa>();
                    _impuestosEmpresa.CollectionChanged += FixupImpuestosEmpresa;
                }
                return _impuestosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_impuestosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_impuestosEmpresa != null)
                    {
                        _impuestosEmpresa.CollectionChanged -= FixupImpuestosEmpresa;
                    }
                    _impuestosEmpresa = value;
                    if (_impuestosEmpresa != null)
                    {
                        _impuestosEmpresa.CollectionChanged += FixupImpuestosEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ImpuestosEmpresa");
                }
            }
        }
        private TrackableCollection<ImpuestoEmpresa> _impuestosEmpresa;
    
        /// <summary>
        /// TipoMovimientoCajaEmpresa children, handled by FixupTiposMovimientosCajaEmpresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMovimientoCajaEmpresa> TiposMovimientosCajaEmpresa
        {
            get
            {
                if (_tiposMovimientosCajaEmpresa == null)
                {
                    _tiposMovimientosCajaEmpresa = new TrackableCollection<TipoMovimientoCajaEmpresa>();
                    _tiposMovimientosCajaEmpresa.CollectionChanged += FixupTiposMovimientosCajaEmpresa;
                }
                return _tiposMovimientosCajaEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_tiposMovimientosCajaEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tiposMovimientosCajaEmpresa != null)
                    {
                        _tiposMovimientosCajaEmpresa.CollectionChanged -= FixupTiposMovimientosCajaEmpresa;
                    }
                    _tiposMovimientosCajaEmpresa = value;
                    if (_tiposMovimientosCajaEmpresa != null)
                    {
                        _tiposMovimientosCajaEmpresa.CollectionChanged += FixupTiposMovimientosCajaEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMovimientosCajaEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMovimientoCajaEmpresa> _tiposMovimientosCajaEmpresa;
    
        /// <summary>
        /// TipoMedioPagoEmpresa children, handled by FixupTiposMediosPagoEmpresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMedioPagoEmpresa> TiposMediosPagoEmpresa
        {
            get
            {
                if (_tiposMediosPagoEmpresa == null)
                {
                    _tiposMediosPagoEmpresa = new TrackableCollection<TipoMedioPagoEmpresa>();
                    _tiposMediosPagoEmpresa.CollectionChanged += FixupTiposMediosPagoEmpresa;
                }
                return _tiposMediosPagoEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_tiposMediosPagoEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tiposMediosPagoEmpresa != null)
                    {
                        _tiposMediosPagoEmpresa.CollectionChanged -= FixupTiposMediosPagoEmpresa;
                    }
                    _tiposMediosPagoEmpresa = value;
                    if (_tiposMediosPagoEmpresa != null)
                    {
                        _tiposMediosPagoEmpresa.CollectionChanged += FixupTiposMediosPagoEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMediosPagoEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMedioPagoEmpresa> _tiposMediosPagoEmpresa;
    
        /// <summary>
        /// CajaFondoFijo children, handled by FixupFondosFijos.
        /// </summary>
        [DataMember]
        public TrackableCollection<CajaFondoFijo> FondosFijos
        {
            get
            {
                if (_fondosFijos == null)
                {
                    _fondosFijos = new TrackableCollection<CajaFondoFijo>();
                    _fondosFijos.CollectionChanged += FixupFondosFijos;
                }
                return _fondosFijos;
            }
            set
            {
                if (!ReferenceEquals(_fondosFijos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_fondosFijos != null)
                    {
                        _fondosFijos.CollectionChanged -= FixupFondosFijos;
                    }
                    _fondosFijos = value;
                    if (_fondosFijos != null)
                    {
                        _fondosFijos.CollectionChanged += FixupFondosFijos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FondosFijos");
                }
            }
        }
        private TrackableCollection<CajaFondoFijo> _fondosFijos;
    
        /// <summary>
        /// ConfiguracionContableVale children. The recorded collection name keeps the underscores
        /// of the property, Conf_Contable_Vale.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableVale> Conf_Contable_Vale
        {
            get
            {
                if (_conf_Contable_Vale == null)
                {
                    _conf_Contable_Vale = new TrackableCollection<ConfiguracionContableVale>();
                    _conf_Contable_Vale.CollectionChanged += FixupConf_Contable_Vale;
                }
                return _conf_Contable_Vale;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Vale, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_conf_Contable_Vale != null)
                    {
                        _conf_Contable_Vale.CollectionChanged -= FixupConf_Contable_Vale;
                    }
                    _conf_Contable_Vale = value;
                    if (_conf_Contable_Vale != null)
                    {
                        _conf_Contable_Vale.CollectionChanged += FixupConf_Contable_Vale;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Vale");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableVale> _conf_Contable_Vale;
    
        /// <summary>
        /// FacturaTerminoPago children, handled by FixupTerminosPago.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaTerminoPago> TerminosPago
        {
            get
            {
                if (_terminosPago == null)
                {
                    _terminosPago = new TrackableCollection<FacturaTerminoPago>();
                    _terminosPago.CollectionChanged += FixupTerminosPago;
                }
                return _terminosPago;
            }
            set
            {
                if (!ReferenceEquals(_terminosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_terminosPago != null)
                    {
                        _terminosPago.CollectionChanged -= FixupTerminosPago;
                    }
                    _terminosPago = value;
                    if (_terminosPago != null)
                    {
                        _terminosPago.CollectionChanged += FixupTerminosPago;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TerminosPago");
                }
            }
        }
        private TrackableCollection<FacturaTerminoPago> _terminosPago;
    
        /// <summary>
        /// The property shares its name with its element type, CuponesConciliacion. Membership
        /// changes go through FixupCuponesConciliacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<CuponesConciliacion> CuponesConciliacion
        {
            get
            {
                if (_cuponesConciliacion == null)
                {
                    _cuponesConciliacion = new TrackableCollection<CuponesConciliacion>();
                    _cuponesConciliacion.CollectionChanged += FixupCuponesConciliacion;
                }
                return _cuponesConciliacion;
            }
            set
            {
                if (!ReferenceEquals(_cuponesConciliacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_cuponesConciliacion != null)
                    {
                        _cuponesConciliacion.CollectionChanged -= FixupCuponesConciliacion;
                    }
                    _cuponesConciliacion = value;
                    if (_cuponesConciliacion != null)
                    {
                        _cuponesConciliacion.CollectionChanged += FixupCuponesConciliacion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CuponesConciliacion");
                }
            }
        }
        private TrackableCollection<CuponesConciliacion> _cuponesConciliacion;
    
        /// <summary>
        /// ConfContableEmpresaGen children. The recorded name is the underscored property name
        /// Conf_Contable_Empresa_Gen.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfContableEmpresaGen> Conf_Contable_Empresa_Gen
        {
            get
            {
                if (_conf_Contable_Empresa_Gen == null)
                {
                    _conf_Contable_Empresa_Gen = new TrackableCollection<ConfContableEmpresaGen>();
                    _conf_Contable_Empresa_Gen.CollectionChanged += FixupConf_Contable_Empresa_Gen;
                }
                return _conf_Contable_Empresa_Gen;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Empresa_Gen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_conf_Contable_Empresa_Gen != null)
                    {
                        _conf_Contable_Empresa_Gen.CollectionChanged -= FixupConf_Contable_Empresa_Gen;
                    }
                    _conf_Contable_Empresa_Gen = value;
                    if (_conf_Contable_Empresa_Gen != null)
                    {
                        _conf_Contable_Empresa_Gen.CollectionChanged += FixupConf_Contable_Empresa_Gen;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Empresa_Gen");
                }
            }
        }
        private TrackableCollection<ConfContableEmpresaGen> _conf_Contable_Empresa_Gen;
    
        /// <summary>
        /// ReciboMedioPago children. Last of the collections, and also the last one emptied by
        /// ClearNavigationProperties.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReciboMedioPago> Recibo_Medio_Pago
        {
            get
            {
                if (_recibo_Medio_Pago == null)
                {
                    _recibo_Medio_Pago = new TrackableCollection<ReciboMedioPago>();
                    _recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                }
                return _recibo_Medio_Pago;
            }
            set
            {
                if (!ReferenceEquals(_recibo_Medio_Pago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_recibo_Medio_Pago != null)
                    {
                        _recibo_Medio_Pago.CollectionChanged -= FixupRecibo_Medio_Pago;
                    }
                    _recibo_Medio_Pago = value;
                    if (_recibo_Medio_Pago != null)
                    {
                        _recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Recibo_Medio_Pago");
                }
            }
        }
        private TrackableCollection<ReciboMedioPago> _recibo_Medio_Pago;

        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Moves the state to Modified, then raises PropertyChanged. Added and Deleted are left as
        /// they are, so a new entity stays Added after edits and a deleted one stays Deleted;
        /// Unchanged and Modified both end as Modified. The state is written even when
        /// ChangeTrackingEnabled is false, so editing an untracked Unchanged entity still leaves it
        /// Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscriber, the state change above still happens; only the event is skipped.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Used for collection swaps. It raises the same event but leaves ChangeTracker.State
        /// alone, because collection membership is recorded separately by the Fixup handlers.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface implementation: callers subscribe through an INotifyPropertyChanged
        /// reference, and the handlers are stored in the private _propertyChanged event.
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

        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
        #region ChangeTracking

        /// <summary>
        /// Created on first read and subscribed to HandleObjectStateChanging. As a DataMember it is
        /// also assigned through the setter during deserialization, which moves that subscription
        /// onto the incoming tracker.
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
                // Detaching from the outgoing tracker means its later state changes no longer
                // clear this entity's collections. Handlers subscribed to it directly, such as
                // cascade-delete ones, stay on the old tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Assigning null is allowed; the next read of ChangeTracker then creates and wires
                // a fresh tracker.
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Runs for every state transition of this entity but acts only on Deleted. At that point
        /// every collection is emptied through ClearNavigationProperties, so the Fixup handlers
        /// detach any children the collections report as removed.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any other new state of the principal leaves this entity untouched; MarkAsDeleted
            // runs only when the principal reports Deleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Changetracking extension

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Every Fixup handler
        /// returns early while it is set, since the serialized graph already carries both ends of
        /// each link.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Setting the flag first means collections filled by the serializer do not reassign
            // back references or record additions.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is lowered before tracking is turned on, so fixups are active again as soon
            // as the entity is tracked. Reading ChangeTracker here creates a tracker if none
            // arrived in the data.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empties each collection in turn. Each collection is read through its property, so one
        /// never created is created empty and then cleared. It is virtual, so a subclass can change
        /// what deletion clears.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ArqueosValoresCaja.Clear();
            CostosSKUs.Clear();
            Documentos.Clear();
            Empresas.Clear();
            FacturasMediosPago.Clear();
            ListasPrecios.Clear();
            // The removal handler of MonedasCotizaciones also drops the cascade subscription of
            // every item it is told about, not only the back reference.
            MonedasCotizaciones.Clear();
            MovimientosCaja.Clear();
            POSs.Clear();
            PreciosCompetenciaSKUs.Clear();
            PreciosProveedoresSKU.Clear();
            TiposDocumentosUsuarios.Clear();
            ConfiguracionesContablesTarjetaCredito.Clear();
            ConfiguracionesContablesUnidadGestion.Clear();
            ImpuestosEmpresa.Clear();
            TiposMovimientosCajaEmpresa.Clear();
            TiposMediosPagoEmpresa.Clear();
            FondosFijos.Clear();
            Conf_Contable_Vale.Clear();
            TerminosPago.Clear();
            CuponesConciliacion.Clear();
            Conf_Contable_Empresa_Gen.Clear();
            Recibo_Medio_Pago.Clear();
        }

        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Pattern shared by every Fixup handler below. For each added item it points the item's
        /// back reference at this entity; when this entity is tracked, it also starts tracking the
        /// item if needed and records the addition. For each removed item it clears the back
        /// reference only if it still points here, then records the removal. A Replace event
        /// carries both old and new items, so both branches run.
        /// </summary>
        private void FixupArqueosValoresCaja(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ArqueoValorCaja item in e.NewItems)
                {
                    // The back reference is set whether or not tracking is on; only the recording
                    // below depends on ChangeTrackingEnabled.
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // A tracked parent pulls an untracked child into tracking, so the
                            // child's own later edits are recorded as well.
                            item.StartTracking();
                        }
                        // The first argument must match the property name, because it is the key
                        // under which the tracker keeps this collection's changes.
                        ChangeTracker.RecordAdditionToCollectionProperties("ArqueosValoresCaja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ArqueoValorCaja item in e.OldItems)
                {
                    // Example: a child whose Moneda already points at currency B is reported
                    // removed from this currency A. The check sees B and leaves that link alone,
                    // so only a link that still points here is cleared.
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A removal is recorded even when the back-reference check above skipped
                        // clearing.
                        ChangeTracker.RecordRemovalFromCollectionProperties("ArqueosValoresCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Costo items: same steps, recorded under CostosSKUs.
        /// </summary>
        private void FixupCostosSKUs(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Costo item in e.NewItems)
                {
                    // Each added Costo gets its Moneda set to this entity, even before tracking is
                    // considered.
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CostosSKUs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Costo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CostosSKUs", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Documento items: same add and remove steps, recorded under Documentos.
        /// </summary>
        private void FixupDocumentos(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Documento item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Documentos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Documento item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documentos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Empresa items: same steps, recorded under Empresas.
        /// </summary>
        private void FixupEmpresas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FacturaMedioPago items: same steps, recorded under FacturasMediosPago.
        /// </summary>
        private void FixupFacturasMediosPago(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMediosPago", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMediosPago", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ListaPrecio items: same steps, recorded under ListasPrecios.
        /// </summary>
        private void FixupListasPrecios(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ListaPrecio item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasPrecios", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ListaPrecio item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ListasPrecios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as the other handlers, plus cascade wiring. Every added cotizacion subscribes
        /// its HandleCascadeDelete to this entity's tracker, and every removed one unsubscribes,
        /// regardless of ChangeTrackingEnabled or the deserialization flag's later state.
        /// </summary>
        private void FixupMonedasCotizaciones(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (MonedaCotizacion item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MonedasCotizaciones", item);
                    }
                    // This is the principal end in an association that performs cascade deletes.
                    // Update the event listener to refer to the new dependent.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MonedaCotizacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MonedasCotizaciones", item);
                    }
                    // This is the principal end in an association that performs cascade deletes.
                    // Remove the previous dependent from the event listener.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// MovimientoCaja items: same steps, recorded under MovimientosCaja.
        /// </summary>
        private void FixupMovimientosCaja(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// POS items are linked through MonedaFacturacionDefault instead of Moneda, both when
        /// attaching and in the still-points-here check on removal.
        /// </summary>
        private void FixupPOSs(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    item.MonedaFacturacionDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    if (ReferenceEquals(item.MonedaFacturacionDefault, this))
                    {
                        item.MonedaFacturacionDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSs", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// PrecioCompetencia items: same steps, recorded under PreciosCompetenciaSKUs.
        /// </summary>
        private void FixupPreciosCompetenciaSKUs(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PrecioCompetencia item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosCompetenciaSKUs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PrecioCompetencia item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PreciosCompetenciaSKUs", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// PrecioProveedor items: same steps, recorded under PreciosProveedoresSKU.
        /// </summary>
        private void FixupPreciosProveedoresSKU(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PrecioProveedor item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosProveedoresSKU", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PrecioProveedor item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PreciosProveedoresSKU", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ConfiguracionMenuPOS items, recorded under the property name TiposDocumentosUsuarios,
        /// not under the type name.
        /// </summary>
        private void FixupTiposDocumentosUsuarios(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionMenuPOS item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumentosUsuarios", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionMenuPOS item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumentosUsuarios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ConfiguracionContableTarjetaCredito items: same steps, recorded under
        /// ConfiguracionesContablesTarjetaCredito.
        /// </summary>
        private void FixupConfiguracionesContablesTarjetaCredito(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableTarjetaCredito item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesContablesTarjetaCredito", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableTarjetaCredito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesContablesTarjetaCredito", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ConfiguracionContableUnidadGestion items: same steps, recorded under
        /// ConfiguracionesContablesUnidadGestion.
        /// </summary>
        private void FixupConfiguracionesContablesUnidadGestion(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesContablesUnidadGestion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesContablesUnidadGestion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ImpuestoEmpresa items: same steps, recorded under ImpuestosEmpresa.
        /// </summary>
        private void FixupImpuestosEmpresa(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ImpuestoEmpresa item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ImpuestoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// TipoMovimientoCajaEmpresa items: same steps, recorded under TiposMovimientosCajaEmpresa.
        /// </summary>
        private void FixupTiposMovimientosCajaEmpresa(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TipoMovimientoCajaEmpresa item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMovimientosCajaEmpresa", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TipoMovimientoCajaEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMovimientosCajaEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// TipoMedioPagoEmpresa items: same steps, recorded under TiposMediosPagoEmpresa.
        /// </summary>
        private void FixupTiposMediosPagoEmpresa(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TipoMedioPagoEmpresa item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMediosPagoEmpresa", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TipoMedioPagoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMediosPagoEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// CajaFondoFijo items: same steps, recorded under FondosFijos.
        /// </summary>
        private void FixupFondosFijos(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CajaFondoFijo item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FondosFijos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CajaFondoFijo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FondosFijos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ConfiguracionContableVale items: same steps, recorded under Conf_Contable_Vale.
        /// </summary>
        private void FixupConf_Contable_Vale(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableVale item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Vale", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableVale item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Vale", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FacturaTerminoPago items: same steps, recorded under TerminosPago.
        /// </summary>
        private void FixupTerminosPago(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaTerminoPago item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TerminosPago", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaTerminoPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TerminosPago", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// CuponesConciliacion items: same steps, recorded under CuponesConciliacion.
        /// </summary>
        private void FixupCuponesConciliacion(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CuponesConciliacion item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CuponesConciliacion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CuponesConciliacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CuponesConciliacion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ConfContableEmpresaGen items: same steps, recorded under Conf_Contable_Empresa_Gen.
        /// </summary>
        private void FixupConf_Contable_Empresa_Gen(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfContableEmpresaGen item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Empresa_Gen", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfContableEmpresaGen item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Empresa_Gen", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ReciboMedioPago items: same steps, recorded under Recibo_Medio_Pago.
        /// </summary>
        private void FixupRecibo_Medio_Pago(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    item.Moneda = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ReciboMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Moneda, this))
                    {
                        item.Moneda = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
        }
        #endregion
#region hasID
/// <summary>
		///  Generación automática del HashCode basado en el ID
		///  de la Entidad.
		/// </summary>
		///
		public override int GetHashCode()
		{
		        // A positive ID hashes to itself cast to int; an ID of zero or less falls back to
		        // the object's default hash. Example: ID 17 gives 17. In the default unchecked
		        // context, ID 4294967313, which is 2^32 plus 17, also gives 17, because only the
		        // low 32 bits survive the cast.
		        if (this.ID > 0)
			return (int)(this.ID);
		        else
			return base.GetHashCode();
		}
		#endregion

        #region non-EF methods

        /// <summary>
        /// Typed view of tTipoRedondeo. The getter casts the stored long to the enum, and the
        /// setter casts back and goes through the tracked internal setter, so changes are recorded
        /// and announced under the name tTipoRedondeo. A stored number with no matching enum member
        /// still casts without error.
        /// </summary>
        public TipoRedondeo TipoRedondeo
        {
            get
            {
                return (TipoRedondeo)tTipoRedondeo;
            }
            set
            {
                tTipoRedondeo = (long)value;
            }
        }

        public string SimboloForMask
        {
            get
            {
                // Every dollar sign gains a leading backslash and other characters pass through,
                // so a symbol such as U$S becomes U\$S. Replace is called directly on Simbolo, so
                // Simbolo must not be null here.
                return Simbolo.Replace("$", "\\$");
            }
        }

        /// <summary>
        /// Normalizes the three text fields through StringUtils.TrimOrEmpty, then checks Nombre,
        /// Simbolo and Codigo in that order, throwing InvalidPropertyValueException for the first
        /// one that is null or empty. The normalizing assignments go through the tracked setters,
        /// so a value changed by normalization is recorded and marks the entity Modified even when
        /// validation then throws.
        /// </summary>
        public void Validate()
        {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            Simbolo = StringUtils.TrimOrEmpty(Simbolo);
            Codigo = StringUtils.TrimOrEmpty(Codigo);
            // The checks run only after all three fields are normalized, so a failure on Nombre
            // still leaves Simbolo and Codigo in their normalized form.
            if (string.IsNullOrEmpty(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
            if (string.IsNullOrEmpty(Simbolo)) throw new InvalidPropertyValueException(this, "Simbolo");
            if (string.IsNullOrEmpty(Codigo)) throw new InvalidPropertyValueException(this, "Codigo");
        }

        /// <summary>
        /// Declares three separate single-property unique constraints, on Codigo, Nombre and
        /// Simbolo, each built with a null first argument and a selector expression. Each call
        /// returns a new list.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
         {
            List<UniqueConstraint> constraints = new List<UniqueConstraint>();

            constraints.Add(new UniqueConstraint<Moneda>((string)null, x => x.Codigo));
            constraints.Add(new UniqueConstraint<Moneda>((string)null, x => x.Nombre));
            constraints.Add(new UniqueConstraint<Moneda>((string)null, x => x.Simbolo));

            return constraints;
         }

        public override string ToString()
        {
            // Returns Nombre as stored, which is null until a name is assigned, and after Validate
            // the normalized text.
            return Nombre;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual. GetHashCode above depends on ID alone for
            // positive values, so two objects this reports equal with the same positive ID hash
            // alike.
            return this.IsEntityEqual(o);
        }

        #endregion
    }
}
