/*
 * Holds the persisted fields of a payment plan and keeps them in step with a change tracker and
 * with related entities. Each scalar setter skips unchanged values, hands the old value to
 * ChangeTracker, stores the new one and raises PropertyChanged, which also moves the tracker state
 * to Modified. Foreign-key ids and navigation references keep each other consistent, and the Fixup
 * methods mirror every reference or collection change onto the other side of the relation. During
 * DataContract deserialization, IsDeserializing makes the fixups return early; afterwards tracking
 * is switched on, and entering the Deleted state clears every navigation property.
 */
using System;
using System.Data.Objects;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Impuesto))]
    [KnownType(typeof(TarjetaCredito))]
    [KnownType(typeof(PromocionFinanciera))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(ArqueoValorCaja))]
    [KnownType(typeof(FacturaMedioPago))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(PromocionEnGrupo))]
    [KnownType(typeof(ReciboMedioPago))]
    public partial class PlanPagos : IObjectWithChangeTracker, ISTAuditableEntity, INotifyPropertyChanged , MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only view of the key. The getter returns the IDPlanPagos backing field and the
        /// private setter discards whatever it receives, so the key only changes through
        /// IDPlanPagos.
        /// </summary>
        [DataMember]
        public long ID
        { 
            get { return _iDPlanPagos;} 
            private set { }
        }

        /// <summary>
        /// Key column name available without an instance; it matches the instance-level
        /// IDPropertyName below.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDPlanPagos"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDPlanPagos"; } private set { } }
        /// <summary>
        /// This entity has a single-column key, reported both statically and per instance; the
        /// private setters discard any value.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    // The key may change only while tracking is off or the entity is still Added;
                    // otherwise the setter throws. Unlike the other scalar setters it records no
                    // original value, but it still goes through OnPropertyChanged.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPlanPagos' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    this._iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
                }
            }
        }
        private long _iDPlanPagos;

        [DataMember]
        public int Cuotas
        {
            get { return _cuotas; }
            set
            {
                // Pattern shared by every scalar setter below. An equal value returns with no
                // tracking and no event. Otherwise the old value goes to ChangeTracker before the
                // field changes, so the tracker sees the pre-change value, and then
                // OnPropertyChanged fires.
                if (_cuotas != value)
                {
                    ChangeTracker.RecordOriginalValue("Cuotas", _cuotas);
                    _cuotas = value;
                    OnPropertyChanged("Cuotas");
                }
            }
        }
        private int _cuotas;

        /// <summary>
        /// Nullable lower amount limit; IsEnableForPay treats null as 0. Because null and a value
        /// compare as different, clearing the limit counts as a change.
        /// </summary>
        [DataMember]
        public decimal? ImporteDesde
        {
            get { return _importeDesde; }
            set
            {
                if (_importeDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteDesde", _importeDesde);
                    _importeDesde = value;
                    OnPropertyChanged("ImporteDesde");
                }
            }
        }
        private decimal? _importeDesde;

        /// <summary>
        /// Nullable upper amount limit with the same tracking rules as ImporteDesde; IsEnableForPay
        /// treats null as unbounded.
        /// </summary>
        [DataMember]
        public decimal? ImporteHasta
        {
            get { return _importeHasta; }
            set
            {
                if (_importeHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteHasta", _importeHasta);
                    _importeHasta = value;
                    OnPropertyChanged("ImporteHasta");
                }
            }
        }
        private decimal? _importeHasta;

        /// <summary>
        /// Interest percentage that the absorption percentages split among bank, company and
        /// customer in the partial class.
        /// </summary>
        [DataMember]
        public double Interes
        {
            get { return _interes; }
            set
            {
                if (_interes != value)
                {
                    ChangeTracker.RecordOriginalValue("Interes", _interes);
                    _interes = value;
                    OnPropertyChanged("Interes");
                }
            }
        }
        private double _interes;

        [DataMember]
        public long IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
                    // Outside deserialization, a new id that no longer matches the loaded
                    // TarjetaCredito drops the reference first. That runs FixupTarjetaCredito with
                    // a null current value, which removes this plan from the old card's
                    // PlanesPagos and leaves the id alone; the new id is stored afterwards. During
                    // deserialization the reference is kept, so an id and a reference arriving in
                    // either order do not clear each other.
                    if (!IsDeserializing)
                    {
                        if (TarjetaCredito != null && TarjetaCredito.IDTarjetaCredito != value)
                        {
                            TarjetaCredito = null;
                        }
                    }
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }
        private long _iDTarjetaCredito;

        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // Same id-versus-reference rule, here for Empresa. For example, with a company
                    // of id 5 loaded, setting IDEmpresa to 7 clears Empresa before storing 7;
                    // setting 5 again returns early at the equality check.
                    if (!IsDeserializing)
                    {
                        if (Empresa != null && Empresa.IDEmpresa != value)
                        {
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;

        [DataMember]
        public long IDImpuestoIvaInteres
        {
            get { return _iDImpuestoIvaInteres; }
            set
            {
                if (_iDImpuestoIvaInteres != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIvaInteres", _iDImpuestoIvaInteres);
                    // Same rule for the IVA tax reference, matched on Impuesto.IDImpuesto.
                    // Validate accepts the plan if either this id is nonzero or the reference is
                    // loaded.
                    if (!IsDeserializing)
                    {
                        if (ImpuestoIvaInteres != null && ImpuestoIvaInteres.IDImpuesto != value)
                        {
                            ImpuestoIvaInteres = null;
                        }
                    }
                    _iDImpuestoIvaInteres = value;
                    OnPropertyChanged("IDImpuestoIvaInteres");
                }
            }
        }
        private long _iDImpuestoIvaInteres;

        /// <summary>
        /// The audit fields (creator, creation date, modifier, modification date) are ordinary
        /// tracked scalars; this class itself never assigns them.
        /// </summary>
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
        public long? UsrModificacion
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
        private long? _usrModificacion;

        [DataMember]
        public DateTime? FechaModificacion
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
        private DateTime? _fechaModificacion;

        /// <summary>
        /// Generic spare values, three numeric and three text, tracked like any other field; no
        /// code in this class reads them.
        /// </summary>
        [DataMember]
        public double? Dato1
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
        private double? _dato1;

        [DataMember]
        public double? Dato2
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
        private double? _dato2;

        [DataMember]
        public double? Dato3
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
        private double? _dato3;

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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // byte[] is compared by reference, so assigning a new array with identical bytes
                // still counts as a change and is tracked.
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
        /// An ordinary tracked flag. Setting it marks the plan Modified through OnPropertyChanged;
        /// it does not put ChangeTracker in the Deleted state or clear the navigation properties.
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
        public bool MostrarComoPromo
        {
            get { return _mostrarComoPromo; }
            set
            {
                if (_mostrarComoPromo != value)
                {
                    ChangeTracker.RecordOriginalValue("MostrarComoPromo", _mostrarComoPromo);
                    _mostrarComoPromo = value;
                    OnPropertyChanged("MostrarComoPromo");
                }
            }
        }
        private bool _mostrarComoPromo;

        /// <summary>
        /// Validate keeps the bank and company shares each in [0..100] and, through the derived
        /// customer share, keeps their sum at most 100.
        /// </summary>
        [DataMember]
        public double PorcentajeInteresAbsorcionBanco
        {
            get { return _porcentajeInteresAbsorcionBanco; }
            set
            {
                if (_porcentajeInteresAbsorcionBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("PorcentajeInteresAbsorcionBanco", _porcentajeInteresAbsorcionBanco);
                    _porcentajeInteresAbsorcionBanco = value;
                    OnPropertyChanged("PorcentajeInteresAbsorcionBanco");
                }
            }
        }
        private double _porcentajeInteresAbsorcionBanco;

        [DataMember]
        public double PorcentajeInteresAbsorcionEmpresa
        {
            get { return _porcentajeInteresAbsorcionEmpresa; }
            set
            {
                if (_porcentajeInteresAbsorcionEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("PorcentajeInteresAbsorcionEmpresa", _porcentajeInteresAbsorcionEmpresa);
                    _porcentajeInteresAbsorcionEmpresa = value;
                    OnPropertyChanged("PorcentajeInteresAbsorcionEmpresa");
                }
            }
        }
        private double _porcentajeInteresAbsorcionEmpresa;

        [DataMember]
        public int DiasParaCobro
        {
            get { return _diasParaCobro; }
            set
            {
                if (_diasParaCobro != value)
                {
                    ChangeTracker.RecordOriginalValue("DiasParaCobro", _diasParaCobro);
                    _diasParaCobro = value;
                    OnPropertyChanged("DiasParaCobro");
                }
            }
        }
        private int _diasParaCobro;

        /// <summary>
        /// Validate keeps the fee within [0..100].
        /// </summary>
        [DataMember]
        public decimal Arancel
        {
            get { return _arancel; }
            set
            {
                if (_arancel != value)
                {
                    ChangeTracker.RecordOriginalValue("Arancel", _arancel);
                    _arancel = value;
                    OnPropertyChanged("Arancel");
                }
            }
        }
        private decimal _arancel;

        /// <summary>
        /// Validate overwrites this from the card name and installments, so a value set directly
        /// lasts only until the next validation.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Empresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                // The check compares references only, so replacing the company with an equal but
                // different instance still counts as a change. With ManualPropertySet on, only the
                // field changes: no fixup, no id copy and no event. Otherwise the previous value
                // goes to FixupEmpresa, which moves this plan between the companies' PlanesPagos
                // and copies the id. OnNavigationPropertyChanged then raises PropertyChanged
                // without touching the tracker state; the id copy is what marks the plan Modified.
                if (!ReferenceEquals(_empresa, value))
                {
                    Empresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        [DataMember]
        public Impuesto ImpuestoIvaInteres
        {
            get
            {
                return _impuestoIvaInteres;
            }
            set
            {
                // Same pattern for the IVA tax. FixupImpuestoIvaInteres copies Impuesto.IDImpuesto
                // into IDImpuestoIvaInteres, whose setter then finds matching ids and keeps the
                // reference.
                if (!ReferenceEquals(_impuestoIvaInteres, value))
                {
                    Impuesto previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _impuestoIvaInteres;
                    _impuestoIvaInteres = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImpuestoIvaInteres(previousValue);
                        OnNavigationPropertyChanged("ImpuestoIvaInteres");
                    }
                }
            }
        }
        private Impuesto _impuestoIvaInteres;

        [DataMember]
        public TarjetaCredito TarjetaCredito
        {
            get
            {
                return _tarjetaCredito;
            }
            set
            {
                // Same pattern for the card. This reference also feeds TarjetaCuotas, ToString and
                // CompareTo in the partial class, so changing it changes the plan's name on the
                // next Validate.
                if (!ReferenceEquals(_tarjetaCredito, value))
                {
                    TarjetaCredito previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _tarjetaCredito;
                    _tarjetaCredito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCredito(previousValue);
                        OnNavigationPropertyChanged("TarjetaCredito");
                    }
                }
            }
        }
        private TarjetaCredito _tarjetaCredito;

        [DataMember]
        public TrackableCollection<PromocionFinanciera> PromocionesFinancieras
        {
            get
            {
                // Created on first read with FixupPromocionesFinancieras attached, so the getter
                // never returns null and every add or remove on it reaches the fixup.
                if (_promocionesFinancieras == null)
                {
                    _promocionesFinancieras = new TrackableCollection<PromocionFinanciera>();
                    _promocionesFinancieras.CollectionChanged += FixupPromocionesFinancieras;
                }
                return _promocionesFinancieras;
            }
            set
            {
                if (!ReferenceEquals(_promocionesFinancieras, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. The handler moves from the old collection to the
                    // new one. No fixup runs for items already inside the new collection, because
                    // this setter raises no collection change for them.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesFinancieras != null)
                    {
                        _promocionesFinancieras.CollectionChanged -= FixupPromocionesFinancieras;
                    }
                    _promocionesFinancieras = value;
                    if (_promocionesFinancieras != null)
                    {
                        _promocionesFinancieras.CollectionChanged += FixupPromocionesFinancieras;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesFinancieras");
                }
            }
        }
        private TrackableCollection<PromocionFinanciera> _promocionesFinancieras;

        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                // Lazy creation with FixupSucursales attached; this relation is many-to-many, so
                // the fixup updates each Sucursal's PlanesPagos instead of a single
                // back-reference.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<Sucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    // Same replacement rule as PromocionesFinancieras: refused under active
                    // tracking unless ManualPropertySet is set, and the handler is rewired to the
                    // new instance.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursales;

        [DataMember]
        public TrackableCollection<ArqueoValorCaja> ValoresArqueosCaja
        {
            get
            {
                // Lazy creation with FixupValoresArqueosCaja attached; each item points back to
                // this plan through its PlanPagos property.
                if (_valoresArqueosCaja == null)
                {
                    _valoresArqueosCaja = new TrackableCollection<ArqueoValorCaja>();
                    _valoresArqueosCaja.CollectionChanged += FixupValoresArqueosCaja;
                }
                return _valoresArqueosCaja;
            }
            set
            {
                if (!ReferenceEquals(_valoresArqueosCaja, value))
                {
                    // Same replacement rule; items already in the assigned collection get no
                    // back-reference from this setter.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valoresArqueosCaja != null)
                    {
                        _valoresArqueosCaja.CollectionChanged -= FixupValoresArqueosCaja;
                    }
                    _valoresArqueosCaja = value;
                    if (_valoresArqueosCaja != null)
                    {
                        _valoresArqueosCaja.CollectionChanged += FixupValoresArqueosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ValoresArqueosCaja");
                }
            }
        }
        private TrackableCollection<ArqueoValorCaja> _valoresArqueosCaja;

        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMediosPago
        {
            get
            {
                // Lazy creation with FixupFacturasMediosPago attached; on this relation, items
                // point back through TarjetaCreditoPlanPagos rather than PlanPagos.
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
                    // Same replacement rule as the other collections; the handler moves to the new
                    // instance, and the event is raised only when ManualPropertySet is off.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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

        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientosCaja
        {
            get
            {
                // Lazy creation with FixupMovimientosCaja attached; each item's PlanPagos is set
                // to this plan when it is added.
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
                    // Same replacement rule as the other collections.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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

        [DataMember]
        public TrackableCollection<PromocionEnGrupo> PromocionesDeshabilita
        {
            get
            {
                // Lazy creation with FixupPromocionesDeshabilita attached; this many-to-many
                // relation is mirrored in each PromocionEnGrupo's PlanesPagosDeshabilita.
                if (_promocionesDeshabilita == null)
                {
                    _promocionesDeshabilita = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesDeshabilita.CollectionChanged += FixupPromocionesDeshabilita;
                }
                return _promocionesDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_promocionesDeshabilita, value))
                {
                    // Same replacement rule as the other collections.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesDeshabilita != null)
                    {
                        _promocionesDeshabilita.CollectionChanged -= FixupPromocionesDeshabilita;
                    }
                    _promocionesDeshabilita = value;
                    if (_promocionesDeshabilita != null)
                    {
                        _promocionesDeshabilita.CollectionChanged += FixupPromocionesDeshabilita;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesDeshabilita");
                }
            }
        }
        private TrackableCollection<PromocionEnGrupo> _promocionesDeshabilita;

        [DataMember]
        public TrackableCollection<ReciboMedioPago> Recibo_Medio_Pago
        {
            get
            {
                // Lazy creation with FixupRecibo_Medio_Pago attached; items point back through
                // TarjetaCreditoPlanPagos, as with FacturasMediosPago.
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
                    // Same replacement rule as the other collections.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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

        #region ChangeTracking

        #region INotifyPropertyChanged Members
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves the entity to Modified unless it is Added or Deleted; those
            // two states are left as they are. The state changes before subscribers are notified,
            // so handlers already see Modified.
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
        /// Only raises the event; for references, the tracker state moves through the id setters
        /// that the fixups call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
  
        /// <summary>
        /// Implemented explicitly, so handlers attach through an INotifyPropertyChanged-typed
        /// reference. Both raise methods use the private backing event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily on first access, which every tracked setter triggers, and wired
                // to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked before the new one is hooked, so a replaced tracker
                // can no longer clear this entity's relations on deletion.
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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted clears every navigation property. Through the reference fixups,
            // this also removes the plan from the former Empresa, Impuesto and TarjetaCredito
            // PlanesPagos collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging signature. When the entity raising the event moves to
        /// Deleted, this plan is marked deleted as well through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; every fixup and
        /// every id setter that guards its reference checks it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
  
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any DataMember is assigned, so the fixups stay silent while serialized
            // references and collections are rebuilt, and id setters do not drop references.
            IsDeserializing = true;
        }
  
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once the members are populated the flag drops and tracking is switched on, so later
            // edits to a deserialized plan are recorded even if its tracker arrived with tracking
            // off.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
  
        protected virtual void ClearNavigationProperties()
        {
            // The references are cleared first, each running its fixup; then each collection is
            // emptied. The collection getters create empty collections if none exist, so no null
            // check is needed.
            Empresa = null;
            ImpuestoIvaInteres = null;
            TarjetaCredito = null;
            PromocionesFinancieras.Clear();
            Sucursales.Clear();
            ValoresArqueosCaja.Clear();
            FacturasMediosPago.Clear();
            MovimientosCaja.Clear();
            PromocionesDeshabilita.Clear();
            Recibo_Medio_Pago.Clear();
        }
  
        private void FixupEmpresa(Empresa previousValue)
        {
            // Skipped during deserialization, when the serialized graph already carries both sides
            // of the relation.
            if (IsDeserializing)
            {
                return;
            }

            // Detaches from the old company's PlanesPagos only if the plan is still there, and
            // attaches to the new one only if it is absent, so repeated calls never duplicate an
            // entry.
            if (previousValue != null && previousValue.PlanesPagos.Contains(this))
            {
                previousValue.PlanesPagos.Remove(this);
            }
            if (Empresa != null)
            {
                if (!Empresa.PlanesPagos.Contains(this))
                {
                    Empresa.PlanesPagos.Add(this);
                }
                // The id is copied through the IDEmpresa setter. The ids now match, so the
                // reference survives, and OnPropertyChanged marks this plan Modified.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals (==) the current company, the change has been
                // undone and the entry is removed; otherwise the previous company is recorded. For
                // example, A to B records A, and B back to A finds A stored and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A newly attached company that is not yet tracked starts tracking, so tracking
                // spreads through the graph from this plan.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
  
        /// <summary>
        /// Same steps as FixupEmpresa for the IVA tax: move between PlanesPagos lists, copy
        /// IDImpuesto, keep original-value bookkeeping and start tracking the new tax.
        /// </summary>
        private void FixupImpuestoIvaInteres(Impuesto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.PlanesPagos.Contains(this))
            {
                previousValue.PlanesPagos.Remove(this);
            }
            if (ImpuestoIvaInteres != null)
            {
                if (!ImpuestoIvaInteres.PlanesPagos.Contains(this))
                {
                    ImpuestoIvaInteres.PlanesPagos.Add(this);
                }
                IDImpuestoIvaInteres = ImpuestoIvaInteres.IDImpuesto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIvaInteres")
                    && ChangeTracker.OriginalValues["ImpuestoIvaInteres"] == ImpuestoIvaInteres)
                {
                    ChangeTracker.OriginalValues.Remove("ImpuestoIvaInteres");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImpuestoIvaInteres", previousValue);
                }
                if (ImpuestoIvaInteres != null && !ImpuestoIvaInteres.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImpuestoIvaInteres.StartTracking();
                }
            }
        }
  
        /// <summary>
        /// Same steps as FixupEmpresa for the card. The id copy goes through IDTarjetaCredito,
        /// whose matching check keeps the new reference.
        /// </summary>
        private void FixupTarjetaCredito(TarjetaCredito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.PlanesPagos.Contains(this))
            {
                previousValue.PlanesPagos.Remove(this);
            }
            if (TarjetaCredito != null)
            {
                if (!TarjetaCredito.PlanesPagos.Contains(this))
                {
                    TarjetaCredito.PlanesPagos.Add(this);
                }
                IDTarjetaCredito = TarjetaCredito.IDTarjetaCredito;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito")
                    && ChangeTracker.OriginalValues["TarjetaCredito"] == TarjetaCredito)
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCredito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
                }
                if (TarjetaCredito != null && !TarjetaCredito.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCredito.StartTracking();
                }
            }
        }
  
        private void FixupPromocionesFinancieras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // New items get this plan as their single back-reference. With tracking on, untracked
            // items start tracking and the addition is recorded under the collection's name;
            // NewItems and OldItems are both handled in one call.
            if (e.NewItems != null)
            {
                foreach (PromocionFinanciera item in e.NewItems)
                {
                    item.PlanPagos = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesFinancieras", item);
                    }
                }
            }
  
            if (e.OldItems != null)
            {
                foreach (PromocionFinanciera item in e.OldItems)
                {
                    // A removed item is detached only if it still points here, so an item already
                    // moved to another plan keeps its new parent. The removal is still recorded
                    // when tracking is on.
                    if (ReferenceEquals(item.PlanPagos, this))
                    {
                        item.PlanPagos = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesFinancieras", item);
                    }
                }
            }
        }
  
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    // Many-to-many: instead of setting a back-reference, this plan is added to
                    // each new Sucursal's PlanesPagos. The Contains check keeps it listed there at
                    // most once.
                    if (!item.PlanesPagos.Contains(this))
                    {
                        item.PlanesPagos.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            }
  
            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    // Removed branches drop this plan from their PlanesPagos only if it is present
                    // there, and the removal is recorded when tracking is on.
                    if (item.PlanesPagos.Contains(this))
                    {
                        item.PlanesPagos.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }
  
        private void FixupValoresArqueosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ArqueoValorCaja item in e.NewItems)
                {
                    // Same steps as FixupPromocionesFinancieras, with ArqueoValorCaja.PlanPagos as
                    // the back-reference.
                    item.PlanPagos = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValoresArqueosCaja", item);
                    }
                }
            }
  
            if (e.OldItems != null)
            {
                foreach (ArqueoValorCaja item in e.OldItems)
                {
                    // Only an item still pointing here loses its back-reference.
                    if (ReferenceEquals(item.PlanPagos, this))
                    {
                        item.PlanPagos = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValoresArqueosCaja", item);
                    }
                }
            }
        }
  
        private void FixupFacturasMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    // Here the back-reference is TarjetaCreditoPlanPagos; otherwise the steps
                    // match the other one-to-many fixups.
                    item.TarjetaCreditoPlanPagos = this;
    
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
                    // Only an invoice payment still pointing at this plan is detached.
                    if (ReferenceEquals(item.TarjetaCreditoPlanPagos, this))
                    {
                        item.TarjetaCreditoPlanPagos = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMediosPago", item);
                    }
                }
            }
        }
  
        private void FixupMovimientosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    // Same steps as the other one-to-many fixups, with MovimientoCaja.PlanPagos as
                    // the back-reference.
                    item.PlanPagos = this;
    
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
                    // Only a movement still pointing here is detached.
                    if (ReferenceEquals(item.PlanPagos, this))
                    {
                        item.PlanPagos = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
        }
  
        private void FixupPromocionesDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    // Many-to-many like Sucursales: this plan is mirrored in
                    // PlanesPagosDeshabilita, and the Contains check prevents duplicates.
                    if (!item.PlanesPagosDeshabilita.Contains(this))
                    {
                        item.PlanesPagosDeshabilita.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesDeshabilita", item);
                    }
                }
            }
  
            if (e.OldItems != null)
            {
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    // Removal is mirrored only when the promotion still lists this plan.
                    if (item.PlanesPagosDeshabilita.Contains(this))
                    {
                        item.PlanesPagosDeshabilita.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesDeshabilita", item);
                    }
                }
            }
        }
  
        private void FixupRecibo_Medio_Pago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    // Same back-reference property as FacturasMediosPago; otherwise it matches the
                    // other one-to-many fixups.
                    item.TarjetaCreditoPlanPagos = this;
    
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
                    // Only a receipt payment still pointing at this plan is detached.
                    if (ReferenceEquals(item.TarjetaCreditoPlanPagos, this))
                    {
                        item.TarjetaCreditoPlanPagos = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
        }

        #endregion

    }
}
