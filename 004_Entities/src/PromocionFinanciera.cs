/*
 * Holds one promotion record with validity dates, amount bounds, interest-absorption and discount
 * percentages and weekday flags, and keeps it in step with its related Banco, PlanPagos, Sucursal,
 * FacturaMedioPago, PromocionEnGrupo and ReciboMedioPago objects. Each scalar setter except the
 * key's records the old value in ChangeTracker and calls OnPropertyChanged, which marks the entity
 * Modified. Navigation setters and CollectionChanged handlers run Fixup methods that update the
 * other side of each relation and the foreign keys, except while IsDeserializing is set. Validate
 * normalizes some fields and throws on the first broken rule.
 */
#pragma warning disable 1591

namespace MileLio.Entities
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;
    using MileLio.Commons.Properties;
    
    /// <summary>
    /// IsReference=true makes DataContractSerializer preserve object identity, so a graph in which
    /// this promotion and its Banco, PlanPagos or collection items point back at each other
    /// serializes each instance once. The KnownType list names each of the six types reachable
    /// through the navigation properties below.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(PromocionEnGrupo))]
    [KnownType(typeof(ReciboMedioPago))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Banco))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(FacturaMedioPago))]
    public class PromocionFinanciera: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Mirrors IDPromocionFinanciera through the same backing field.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPromocionFinanciera; }
            // The empty private setter discards whatever is assigned, so only
            // IDPromocionFinanciera can change the key.
            private set { }
        }
        /// <summary>
        /// Reports the key as a single property named IDPromocionFinanciera; the instance members
        /// below return the same constant values and ignore assignment.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDPromocionFinanciera"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDPromocionFinanciera"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        /// <summary>
        /// Primary key. Unlike the other scalar setters it records no original value in the
        /// tracker.
        /// </summary>
        [DataMember]
        public long IDPromocionFinanciera
        {
            get { return _iDPromocionFinanciera; }
            set
            {
                // Assigning the current value is a no-op, so it neither throws nor raises a
                // notification even on a tracked entity.
                if (_iDPromocionFinanciera != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added; in
                    // any other state the setter throws before storing anything.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPromocionFinanciera' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPromocionFinanciera = value;
                    OnPropertyChanged("IDPromocionFinanciera");
                }
            }
        }
        private long _iDPromocionFinanciera;
    
        /// <summary>
        /// Foreign key to PlanPagos. It is non-nullable, so a promotion without a plan holds 0
        /// here, which Validate rejects unless the PlanPagos reference is set.
        /// </summary>
        [DataMember]
        public long IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    // The old key is recorded before the reference check, so the tracker holds the
                    // value from before this assignment.
                    ChangeTracker.RecordOriginalValue("IDPlanPagos", _iDPlanPagos);
                    // While deserializing, the check is skipped so that restoring the key never
                    // discards a PlanPagos object already read from the stream.
                    if (!IsDeserializing)
                    {
                        // A key that no longer matches the loaded PlanPagos drops the reference so
                        // key and object cannot disagree. When FixupPlanPagos copies the key from
                        // the object the values are equal and the reference stays.
                        if (PlanPagos != null && PlanPagos.IDPlanPagos != value)
                        {
                            PlanPagos = null;
                        }
                    }
                    _iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
                }
            }
        }
        private long _iDPlanPagos;
    
        /// <summary>
        /// Optional bank key; null means no bank. It follows the same key/reference rule as
        /// IDPlanPagos, and FixupBanco also resets it to null when Banco is cleared.
        /// </summary>
        [DataMember]
        public Nullable<long> IDBanco
        {
            get { return _iDBanco; }
            set
            {
                if (_iDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("IDBanco", _iDBanco);
                    if (!IsDeserializing)
                    {
                        // Example: Banco with IDBanco 7 is loaded and IDBanco is set to 9. Banco
                        // becomes null, FixupBanco removes this promotion from that bank and sets
                        // IDBanco to null through a nested setter call, then this outer call
                        // stores 9, leaving IDBanco 9 and Banco null.
                        if (Banco != null && Banco.IDBanco != value)
                        {
                            Banco = null;
                        }
                    }
                    _iDBanco = value;
                    OnPropertyChanged("IDBanco");
                }
            }
        }
        private Nullable<long> _iDBanco;
    
        [DataMember]
        public Nullable<int> DiasParaCobro
        {
            get { return _diasParaCobro; }
            set
            {
                // Nullable comparison is lifted: null and null count as equal, null and a value as
                // different, so assigning null to an already-null value does nothing.
                if (_diasParaCobro != value)
                {
                    ChangeTracker.RecordOriginalValue("DiasParaCobro", _diasParaCobro);
                    _diasParaCobro = value;
                    OnPropertyChanged("DiasParaCobro");
                }
            }
        }
        private Nullable<int> _diasParaCobro;
    
        [DataMember]
        public Nullable<double> PorcentajeInteresAbsorcionBanco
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
        private Nullable<double> _porcentajeInteresAbsorcionBanco;
    
        [DataMember]
        public Nullable<double> PorcentajeInteresAbsorcionEmpresa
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
        private Nullable<double> _porcentajeInteresAbsorcionEmpresa;
    
        /// <summary>
        /// Start of validity, inclusive in IsVigente; Validate checks it against VigenciaHasta and,
        /// for new entities, against the current time.
        /// </summary>
        [DataMember]
        public System.DateTime VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                if (_vigenciaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }
        private System.DateTime _vigenciaDesde;
    
        /// <summary>
        /// End of validity; null leaves the promotion open-ended in IsVigente and IsVigenteAFuturo
        /// and makes the Validate range check pass.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                if (_vigenciaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }
        private Nullable<System.DateTime> _vigenciaHasta;
    
        /// <summary>
        /// Percentage from 0 to 100; Validate turns 0 into null and rejects it when
        /// DescuentoEstadoCuenta is also set.
        /// </summary>
        [DataMember]
        public Nullable<double> DescuentoEnFactura
        {
            get { return _descuentoEnFactura; }
            set
            {
                if (_descuentoEnFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoEnFactura", _descuentoEnFactura);
                    _descuentoEnFactura = value;
                    OnPropertyChanged("DescuentoEnFactura");
                }
            }
        }
        private Nullable<double> _descuentoEnFactura;
    
        /// <summary>
        /// Percentage from 0 to 100; PorcentajeAbosrcionPromoBanco returns 100 minus this value,
        /// and Validate clears it when neither discount is set.
        /// </summary>
        [DataMember]
        public Nullable<double> PorcentajeAbosrcionPromo
        {
            get { return _porcentajeAbosrcionPromo; }
            set
            {
                if (_porcentajeAbosrcionPromo != value)
                {
                    ChangeTracker.RecordOriginalValue("PorcentajeAbosrcionPromo", _porcentajeAbosrcionPromo);
                    _porcentajeAbosrcionPromo = value;
                    OnPropertyChanged("PorcentajeAbosrcionPromo");
                }
            }
        }
        private Nullable<double> _porcentajeAbosrcionPromo;
    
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
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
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
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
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
        /// Arrays compare by reference here, so assigning a new array with the same bytes still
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
    
        /// <summary>
        /// Percentage from 0 to 100; mutually exclusive with DescuentoEnFactura once Validate has
        /// turned zeros into null.
        /// </summary>
        [DataMember]
        public Nullable<double> DescuentoEstadoCuenta
        {
            get { return _descuentoEstadoCuenta; }
            set
            {
                if (_descuentoEstadoCuenta != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoEstadoCuenta", _descuentoEstadoCuenta);
                    _descuentoEstadoCuenta = value;
                    OnPropertyChanged("DescuentoEstadoCuenta");
                }
            }
        }
        private Nullable<double> _descuentoEstadoCuenta;
    
        /// <summary>
        /// First of seven weekday flags; Validate requires at least one to be true, and Disponible
        /// and DisponibleTrue map them to DayOfWeek.
        /// </summary>
        [DataMember]
        public bool DisponibleDomingo
        {
            get { return _disponibleDomingo; }
            set
            {
                if (_disponibleDomingo != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleDomingo", _disponibleDomingo);
                    _disponibleDomingo = value;
                    OnPropertyChanged("DisponibleDomingo");
                }
            }
        }
        private bool _disponibleDomingo;
    
        [DataMember]
        public bool DisponibleLunes
        {
            get { return _disponibleLunes; }
            set
            {
                if (_disponibleLunes != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleLunes", _disponibleLunes);
                    _disponibleLunes = value;
                    OnPropertyChanged("DisponibleLunes");
                }
            }
        }
        private bool _disponibleLunes;
    
        [DataMember]
        public bool DisponibleMartes
        {
            get { return _disponibleMartes; }
            set
            {
                if (_disponibleMartes != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleMartes", _disponibleMartes);
                    _disponibleMartes = value;
                    OnPropertyChanged("DisponibleMartes");
                }
            }
        }
        private bool _disponibleMartes;
    
        [DataMember]
        public bool DisponibleMiercoles
        {
            get { return _disponibleMiercoles; }
            set
            {
                if (_disponibleMiercoles != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleMiercoles", _disponibleMiercoles);
                    _disponibleMiercoles = value;
                    OnPropertyChanged("DisponibleMiercoles");
                }
            }
        }
        private bool _disponibleMiercoles;
    
        [DataMember]
        public bool DisponibleJueves
        {
            get { return _disponibleJueves; }
            set
            {
                if (_disponibleJueves != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleJueves", _disponibleJueves);
                    _disponibleJueves = value;
                    OnPropertyChanged("DisponibleJueves");
                }
            }
        }
        private bool _disponibleJueves;
    
        [DataMember]
        public bool DisponibleViernes
        {
            get { return _disponibleViernes; }
            set
            {
                if (_disponibleViernes != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleViernes", _disponibleViernes);
                    _disponibleViernes = value;
                    OnPropertyChanged("DisponibleViernes");
                }
            }
        }
        private bool _disponibleViernes;
    
        [DataMember]
        public bool DisponibleSabado
        {
            get { return _disponibleSabado; }
            set
            {
                if (_disponibleSabado != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleSabado", _disponibleSabado);
                    _disponibleSabado = value;
                    OnPropertyChanged("DisponibleSabado");
                }
            }
        }
        private bool _disponibleSabado;
    
        /// <summary>
        /// The string inequality compares by value, so assigning an equal string built elsewhere
        /// records nothing. Validate trims this before checking it.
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
    
        /// <summary>
        /// Lower payment bound, inclusive in IsEnableForPay, where null counts as 0. Validate
        /// requires it to be non-negative and not below PlanPagos.ImporteDesde.
        /// </summary>
        [DataMember]
        public Nullable<decimal> ImporteDesde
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
        private Nullable<decimal> _importeDesde;
    
        /// <summary>
        /// Upper payment bound, inclusive in IsEnableForPay, where null means decimal.MaxValue.
        /// Validate requires it to be positive when set.
        /// </summary>
        [DataMember]
        public Nullable<decimal> ImporteHasta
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
        private Nullable<decimal> _importeHasta;
    
        /// <summary>
        /// Validate only checks that it is positive when set; no other member here reads it.
        /// </summary>
        [DataMember]
        public Nullable<decimal> TopeReintegro
        {
            get { return _topeReintegro; }
            set
            {
                if (_topeReintegro != value)
                {
                    ChangeTracker.RecordOriginalValue("TopeReintegro", _topeReintegro);
                    _topeReintegro = value;
                    OnPropertyChanged("TopeReintegro");
                }
            }
        }
        private Nullable<decimal> _topeReintegro;

        #endregion
    	#region Navigation Properties
    
        /// <summary>
        /// With ChangeTracker.ManualPropertySet on, the field is swapped with no fixup and no
        /// notification; previousValue is only captured when fixup will run.
        /// </summary>
        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set
            {
                if (!ReferenceEquals(_banco, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _banco : null;
                    _banco = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before the notification, so listeners already see IDBanco and
                        // the bank's PromocionesFinancieras updated.
                        FixupBanco(previousValue);
                        OnNavigationPropertyChanged("Banco");
                    }
                }
            }
        }
        private Banco _banco;
    
        /// <summary>
        /// Same pattern as Banco, but FixupPlanPagos never resets IDPlanPagos when the reference
        /// becomes null.
        /// </summary>
        [DataMember]
        public PlanPagos PlanPagos
        {
            get { return _planPagos; }
            set
            {
                if (!ReferenceEquals(_planPagos, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _planPagos : null;
                    _planPagos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPlanPagos(previousValue);
                        OnNavigationPropertyChanged("PlanPagos");
                    }
                }
            }
        }
        private PlanPagos _planPagos;
    
        /// <summary>
        /// Many-to-many link to Sucursal; each Sucursal lists this promotion in its
        /// PromocionesFinancieras.
        /// </summary>
        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                // The getter never returns null: the first read creates an empty collection
                // already wired to FixupSucursales, so later Add and Remove calls update the
                // Sucursal side.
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
                    // With tracking on, the collection may only be replaced during a
                    // ManualPropertySet; otherwise changes must go through Add and Remove so
                    // FixupSucursales can record them.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so edits to the
                    // detached collection no longer reach this entity.
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    // Items already inside the assigned collection are not passed through
                    // FixupSucursales; only changes made after this point are.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursales;
    
        /// <summary>
        /// One-to-many link; each FacturaMedioPago points back through
        /// TarjetaCreditoPromocionFinanciera, which FixupFacturasMedioPago keeps in step.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMedioPago
        {
            get
            {
                if (_facturasMedioPago == null)
                {
                    _facturasMedioPago = new TrackableCollection<FacturaMedioPago>();
                    _facturasMedioPago.CollectionChanged += FixupFacturasMedioPago;
                }
                return _facturasMedioPago;
            }
            set
            {
                if (!ReferenceEquals(_facturasMedioPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasMedioPago != null)
                    {
                        _facturasMedioPago.CollectionChanged -= FixupFacturasMedioPago;
                    }
                    _facturasMedioPago = value;
                    if (_facturasMedioPago != null)
                    {
                        _facturasMedioPago.CollectionChanged += FixupFacturasMedioPago;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasMedioPago");
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _facturasMedioPago;
    
        /// <summary>
        /// Many-to-many link to PromocionEnGrupo, mirrored in each item's
        /// PromocionesFinancieraDeshabilita collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionEnGrupo> PromocionesDesahbilita
        {
            get
            {
                if (_promocionesDesahbilita == null)
                {
                    _promocionesDesahbilita = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesDesahbilita.CollectionChanged += FixupPromocionesDesahbilita;
                }
                return _promocionesDesahbilita;
            }
            set
            {
                if (!ReferenceEquals(_promocionesDesahbilita, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesDesahbilita != null)
                    {
                        _promocionesDesahbilita.CollectionChanged -= FixupPromocionesDesahbilita;
                    }
                    _promocionesDesahbilita = value;
                    if (_promocionesDesahbilita != null)
                    {
                        _promocionesDesahbilita.CollectionChanged += FixupPromocionesDesahbilita;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesDesahbilita");
                }
            }
        }
        private TrackableCollection<PromocionEnGrupo> _promocionesDesahbilita;
    
        /// <summary>
        /// One-to-many link; each ReciboMedioPago points back through
        /// TarjetaCreditoPromocionFinanciera, handled like FacturasMedioPago.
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
    
        /// <summary>
        /// A scalar change moves an Unchanged entity to Modified even when tracking is off; Added
        /// and Deleted are kept so a new entity stays an insert and a deleted one stays a delete.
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
        /// Navigation changes notify listeners but leave ChangeTracker.State alone; the change is
        /// recorded through OriginalValues or the collection records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Listeners subscribe through the INotifyPropertyChanged interface; both notification
        /// methods raise the private event behind it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
    	#region IObjectWithChangeTracker Members
    
        /// <summary>
        /// Gets the Change Tracker assigned to this object.  Changes to object properties 
        /// are tracked automatically.  This tracker tracks changes to the object for its 
        /// entire lifetime; the changes are not cleared when saved to the database.  The only 
        /// time the changes are cleared is when the tracker's AcceptChanges method is called.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read creates a tracker and hooks HandleObjectStateChanging, so the
                // setters above can use ChangeTracker without null checks.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // For deserialization
            set
            {
                // Moving the handler from the old tracker to the new one keeps a single
                // subscription, so a replaced tracker no longer clears this entity's navigation
                // properties.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Handle the ObjectStateChangingEvent of the ObjectChangeTracker to check if  
        /// the state is changing to Deleted.  If so, null out navigation properties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters; setting Banco and PlanPagos to null then removes
            // this promotion from their PromocionesFinancieras through the fixups.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Mark this object as deleted in the ObjectChangeTracker
        /// Called only from a Parent Object (this object participates
        /// in at least one Cascade Delete relationship
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any parent state other than Deleted is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
    	#region Deserialization Methods
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read, so the property setters the serializer calls skip
            // reference checks and the fixups return at once.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on only after the whole object is read, so a deserialized
            // instance always comes back with tracking enabled.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    	#region Helper Properties
    
        protected bool IsDeserializing
        {
            get => _isDeserializing;
            private set => _isDeserializing = value;
        }
        private bool _isDeserializing;

        #endregion
    	#region Helper Methods
    
        /// <summary>
        /// Setting Banco to null also sets IDBanco to null through FixupBanco, while setting
        /// PlanPagos to null leaves IDPlanPagos unchanged. Each collection is read through its
        /// getter, which creates an empty one first when none exists.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Banco = null;
            PlanPagos = null;
            Sucursales.Clear();
            FacturasMedioPago.Clear();
            PromocionesDesahbilita.Clear();
            Recibo_Medio_Pago.Clear();
        }
    
        #endregion
    	#region Association Fixup
    
        /// <summary>
        /// skipKeys defaults to false, which is how the Banco setter calls it, so clearing the
        /// reference also clears the key.
        /// </summary>
        private void FixupBanco(Banco previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Detaches this promotion from the previous bank so it is not listed under two banks.
            if (previousValue != null && previousValue.PromocionesFinancieras.Contains(this))
            {
                previousValue.PromocionesFinancieras.Remove(this);
            }
    
            if (Banco != null)
            {
                // The Contains check keeps this promotion from being added twice to the bank's
                // collection.
                if (!Banco.PromocionesFinancieras.Contains(this))
                {
                    Banco.PromocionesFinancieras.Add(this);
                }
                // Copying the key goes through the IDBanco setter, whose own check keeps the
                // reference because the values now match.
                IDBanco = Banco.IDBanco;
            } 
            else if (!skipKeys)
            {
                IDBanco = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the current reference equals the stored original, the entry is dropped so
                // that changing back to the starting bank leaves no pending relation change;
                // otherwise the previous bank is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Banco")
                    && ChangeTracker.OriginalValues["Banco"] == Banco)
                {
                    ChangeTracker.OriginalValues.Remove("Banco");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Banco", previousValue);
                }
                // A bank attached to a tracked promotion starts tracking too, so its own changes
                // are recorded from here on.
                if (Banco != null && !Banco.ChangeTracker.ChangeTrackingEnabled)
                {
                    Banco.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupBanco except that a null PlanPagos leaves IDPlanPagos as it was, since the
        /// key is non-nullable.
        /// </summary>
        private void FixupPlanPagos(PlanPagos previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PromocionesFinancieras.Contains(this))
            {
                previousValue.PromocionesFinancieras.Remove(this);
            }
    
            if (PlanPagos != null)
            {
                if (!PlanPagos.PromocionesFinancieras.Contains(this))
                {
                    PlanPagos.PromocionesFinancieras.Add(this);
                }
                // The key follows the attached plan through the IDPlanPagos setter, which keeps
                // the reference because the values match.
                IDPlanPagos = PlanPagos.IDPlanPagos;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PlanPagos")
                    && ChangeTracker.OriginalValues["PlanPagos"] == PlanPagos)
                {
                    ChangeTracker.OriginalValues.Remove("PlanPagos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PlanPagos", previousValue);
                }
                if (PlanPagos != null && !PlanPagos.ChangeTracker.ChangeTrackingEnabled)
                {
                    PlanPagos.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// A Replace event carries both NewItems and OldItems, so both blocks below can run for one
        /// event.
        /// </summary>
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
                    // The Contains check keeps this promotion from appearing twice in the branch's
                    // PromocionesFinancieras.
                    if (!item.PromocionesFinancieras.Contains(this))
                    {
                        item.PromocionesFinancieras.Add(this);
                    }
    
                    // An added item starts tracking before the addition is recorded, so the
                    // tracker only records entities that track themselves.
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
                    // Removal is mirrored on the branch side only if this promotion is still
                    // listed there.
                    if (item.PromocionesFinancieras.Contains(this))
                    {
                        item.PromocionesFinancieras.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Setting the item's back-reference on addition moves it to this promotion whatever it
        /// pointed to before.
        /// </summary>
        private void FixupFacturasMedioPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.TarjetaCreditoPromocionFinanciera = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMedioPago", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another promotion keeps its new owner.
                    if (ReferenceEquals(item.TarjetaCreditoPromocionFinanciera, this))
                    {
                        item.TarjetaCreditoPromocionFinanciera = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMedioPago", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add/remove mirroring as FixupSucursales, against each item's
        /// PromocionesFinancieraDeshabilita collection.
        /// </summary>
        private void FixupPromocionesDesahbilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    if (!item.PromocionesFinancieraDeshabilita.Contains(this))
                    {
                        item.PromocionesFinancieraDeshabilita.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesDesahbilita", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    if (item.PromocionesFinancieraDeshabilita.Contains(this))
                    {
                        item.PromocionesFinancieraDeshabilita.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesDesahbilita", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling as FixupFacturasMedioPago, applied to ReciboMedioPago items.
        /// </summary>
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
                    item.TarjetaCreditoPromocionFinanciera = this;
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
                    if (ReferenceEquals(item.TarjetaCreditoPromocionFinanciera, this))
                    {
                        item.TarjetaCreditoPromocionFinanciera = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
        }

        #endregion

        #endregion
        #region Extension Methods
    
        public override int GetHashCode()
        {
            // A saved entity hashes by its key; one with ID 0 falls back to the reference-based
            // hash, so its hash changes once it receives a positive ID.
            if (ID > 0) return (int) ID;
    
            return base.GetHashCode();
        }
    
        /// <summary>
        /// Nothing is initialized here; the tracker and all four collections are created lazily on
        /// first access.
        /// </summary>
        public PromocionFinanciera(){}
        /*************************************************** VALIDATE ***************************************************/
        public void Validate()
        {
            // Validate stops at the first broken rule by throwing InvalidPropertyValueException.
            // It also writes fields (Nombre, both discounts, PorcentajeAbosrcionPromo) through
            // their setters, so a call can mark the entity Modified, and normalizations made
            // before a failing check stay applied.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (String.IsNullOrEmpty(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
            // The lifted comparison is false when VigenciaHasta is null, so an open-ended
            // promotion passes.
            if (VigenciaDesde > VigenciaHasta) throw new InvalidPropertyValueException(this, "Vigencia");
            // For an entity IsNewEntity reports as new, the start may lie up to twelve hours in
            // the past. Example: at 10:00 a start of midnight the same day passes, since midnight
            // plus 0.5 days is 12:00; at 13:00 it fails.
            if (this.IsNewEntity() && VigenciaDesde.AddDays(0.5) < DateTime.Now)
                throw new InvalidPropertyValueException(this, "VigenciaDesde", VigenciaDesde, string.Concat("> ", DateTime.Now));

            // Either the key or the reference is enough; the promotion needs a plan one way or the
            // other.
            if (IDPlanPagos == 0 && PlanPagos == null) throw new InvalidPropertyValueException(this, "PlanPagos");
            // Only when both bounds are set is an inverted range rejected. Example: ImporteDesde
            // 500 with ImporteHasta 200 throws.
            if (ImporteDesde > ImporteHasta && ImporteDesde != null && ImporteHasta != null) throw new InvalidPropertyValueException(this, "ImporteHasta", ImporteHasta, " > " + ImporteDesde);
            // Null bounds and a null TopeReintegro skip these sign checks; a lower bound of 0 is
            // allowed but an upper bound or TopeReintegro of 0 is not.
            if (ImporteDesde != null && ImporteDesde < 0) throw new InvalidPropertyValueException(this, "ImporteDesde", ImporteDesde, ">= 0");
            if (ImporteHasta != null && ImporteHasta <= 0) throw new InvalidPropertyValueException(this, "ImporteHasta", ImporteHasta, "> 0");
            if (TopeReintegro != null && TopeReintegro <= 0) throw new InvalidPropertyValueException(this, "TopeReintegro", TopeReintegro, "> 0");

            // The bank and company interest percentages must be set together or both left null.
            if (PorcentajeInteresAbsorcionBanco != null && PorcentajeInteresAbsorcionEmpresa == null)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionEmpresa");

            if (PorcentajeInteresAbsorcionEmpresa != null && PorcentajeInteresAbsorcionBanco == null)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionBanco");

            // This check needs the PlanPagos object; with only IDPlanPagos set, or a null
            // PlanPagos.ImporteDesde, it passes.
            if (ImporteDesde != null && PlanPagos != null && ImporteDesde < PlanPagos.ImporteDesde)
            {
                throw new InvalidPropertyValueException(this, "ImporteDesde", ImporteDesde, 
                    StringUtils.FormatString(">= {0:C2} ({1})", PlanPagos.ImporteDesde, EntitiesFields.Entity_PlanPagos));
            }
            // A null percentage makes both comparisons false, so null passes every range check
            // here and below.
            if (PorcentajeInteresAbsorcionBanco < 0 || PorcentajeInteresAbsorcionBanco > 100)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionBanco", PorcentajeInteresAbsorcionBanco, "[0..100]");

            if (PorcentajeInteresAbsorcionEmpresa < 0 || PorcentajeInteresAbsorcionEmpresa > 100)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionEmpresa", PorcentajeInteresAbsorcionEmpresa, "[0..100]");

            // A negative client share means bank and company together exceed 100. Example: 70 plus
            // 40 gives a client share of -10, which throws.
            if (PorcentajeInteresAbsorcionCliente < 0)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionCliente", PorcentajeInteresAbsorcionCliente, 
                    "Suma Absorción Intereses (" + (PorcentajeInteresAbsorcionBanco + PorcentajeInteresAbsorcionEmpresa) + ") <= 100%");

            if (DescuentoEnFactura < 0 || DescuentoEnFactura > 100)
                throw new InvalidPropertyValueException(this, "DescuentoEnFactura", DescuentoEnFactura, "[0..100]");

            if (DescuentoEstadoCuenta < 0 || DescuentoEstadoCuenta > 100)
                throw new InvalidPropertyValueException(this, "DescuentoEstadoCuenta", DescuentoEstadoCuenta, "[0..100]");

            if (PorcentajeAbosrcionPromo < 0 || PorcentajeAbosrcionPromo > 100)
                throw new InvalidPropertyValueException(this, "PorcentajeAbosrcionPromo", PorcentajeAbosrcionPromo, "[0..100]");

            // Zeros become null before the exclusivity check, so a discount of 0 does not count as
            // entered; the range checks above ran on the raw values.
            if (DescuentoEstadoCuenta == 0) DescuentoEstadoCuenta = null;
            if (DescuentoEnFactura == 0) DescuentoEnFactura = null;
            if (DescuentoEstadoCuenta != null && DescuentoEnFactura != null)
                throw new InvalidPropertyValueException(this, "DescuentoEnFactura", DescuentoEnFactura, "No puede ingresar un descuento en factura y en estado de cuenta");

            // Without any discount, PorcentajeAbosrcionPromo is cleared whatever it held.
            if (DescuentoEnFactura == null && DescuentoEstadoCuenta == null) PorcentajeAbosrcionPromo = null;

            // Reads the fields directly; the entity must be available on at least one weekday.
            if (!(_disponibleDomingo || _disponibleLunes || _disponibleMartes || _disponibleMiercoles || _disponibleJueves || _disponibleViernes || _disponibleSabado))
                throw new InvalidPropertyValueException(this, "Disponible");
        }
        /// <summary>
        /// A single constraint combining Nombre, PlanPagos and VigenciaDesde.
        /// </summary>
        public System.Collections.Generic.List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new System.Collections.Generic.List<UniqueConstraint>()
            {
                new UniqueConstraint<PromocionFinanciera>(
                    null,
                    x => x.Nombre,
                    x => x.PlanPagos,
                    x => x.VigenciaDesde)
            };
        }
        public double? PorcentajeAbosrcionPromoBanco
        {
            get
            {
                // Example: DescuentoEnFactura 10 and PorcentajeAbosrcionPromo 30 gives 70, and a
                // null PorcentajeAbosrcionPromo gives 100. A discount of 0 or null on both yields
                // null.
                if (DescuentoEnFactura > 0 || DescuentoEstadoCuenta > 0)
                    return 100 - (PorcentajeAbosrcionPromo ?? 0);
                else
                    return null;
            }
        }
        public double PorcentajeInteresAbsorcionCliente
        {
            get
            {
                // Null percentages count as 0. Example: bank 40 and company 35 leave 25; with both
                // null the client share is 100.
                return 100 - (PorcentajeInteresAbsorcionBanco ?? 0) - (PorcentajeInteresAbsorcionEmpresa ?? 0);
            }
        }
        public double InteresPagaCliente
        {
            get
            {
                // Without a plan no interest can be derived, so 0 is returned.
                if (PlanPagos == null) return 0;
                // With no bank share the plan's own value is used unchanged; Validate keeps the
                // company share null in that case.
                if (PorcentajeInteresAbsorcionBanco == null)
                    return PlanPagos.InteresPagaCliente;
                // Example: plan interest 12 with bank 40 and company 35 gives 12 * 25 / 100 = 3.
                return PlanPagos.Interes * PorcentajeInteresAbsorcionCliente/100;
            }
        }
        /// <summary>
        /// Indica por día de semana en donde está vigente la promoción.
        /// </summary>
        public System.Collections.Generic.Dictionary<DayOfWeek, bool> Disponible
        {
            get
            {
                // A new dictionary is built on each read with all seven days, so editing it does
                // not change the flags.
                return new System.Collections.Generic.Dictionary<DayOfWeek, bool>()
                {
                    {DayOfWeek.Sunday, DisponibleDomingo},
                    {DayOfWeek.Monday, DisponibleLunes},
                    {DayOfWeek.Tuesday, DisponibleMartes},
                    {DayOfWeek.Wednesday, DisponibleMiercoles},
                    {DayOfWeek.Thursday, DisponibleJueves},
                    {DayOfWeek.Friday, DisponibleViernes},
                    {DayOfWeek.Saturday, DisponibleSabado}
                };
            }
        }

        public System.Collections.Generic.Dictionary<DayOfWeek, bool> DisponibleTrue
        {
            get 
            {
                // Holds only the enabled days, each mapped to true; it is empty when no flag is
                // set.
                var resul = new System.Collections.Generic.Dictionary<DayOfWeek, bool>();
                if (DisponibleDomingo)
                    resul.Add(DayOfWeek.Sunday, DisponibleDomingo);
                if (DisponibleLunes)
                    resul.Add(DayOfWeek.Monday, DisponibleLunes);
                if (DisponibleMartes)
                    resul.Add(DayOfWeek.Tuesday, DisponibleMartes);
                if (DisponibleMiercoles)
                    resul.Add(DayOfWeek.Wednesday, DisponibleMiercoles);
                if (DisponibleJueves)
                    resul.Add(DayOfWeek.Thursday, DisponibleJueves);
                if (DisponibleViernes)
                    resul.Add(DayOfWeek.Friday, DisponibleViernes);
                if (DisponibleSabado)
                    resul.Add(DayOfWeek.Saturday, DisponibleSabado);
                
                return resul;
            }
        }

        public override string ToString()
        {
            // Without a plan, a resource message from Messages is returned instead of the name.
            if (PlanPagos == null) return Messages.PromocionFinanciera_NuevaPromocion;
            // Joins PlanPagos.TarjetaCuotas and Nombre with a space.
            return string.Format("{0} {1}", PlanPagos.TarjetaCuotas, Nombre);
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while GetHashCode above uses ID.
            return this.IsEntityEqual(o);
        }

        public bool IsVigente
        {
            get
            {
                // Both ends are inclusive and each compares against its own read of DateTime.Now.
                bool desdeVigente = VigenciaDesde <= DateTime.Now;
                // A null end leaves the promotion valid from VigenciaDesde onward.
                bool hastaVigente = VigenciaHasta.HasValue ? VigenciaHasta.Value >= DateTime.Now : true;
                return desdeVigente && hastaVigente;
            }
        }

        public bool IsVigenteAFuturo
        {
            // Only the end is checked, so a promotion that has not started yet also counts; the
            // end must lie strictly after now.
            get { return VigenciaHasta == null || VigenciaHasta > DateTime.Now; }
        }

        public bool IsEnableForPay(decimal importePago)
        {
            // The payment must satisfy the promotion's own bounds and the plan's lower bound, and
            // PlanPagos must be set because it is dereferenced. Example: ImporteDesde 1000, no
            // upper bound, plan minimum 1500 and a payment of 1200 returns false.
            return importePago >= (ImporteDesde ?? 0) && importePago <= (ImporteHasta ?? decimal.MaxValue) && importePago >= (PlanPagos.ImporteDesde ?? 0);
        }

        /// <summary>
        /// Este campo es auxiliar es solamente para la presetación solo existe en la pantalla
        /// </summary>
        public int CuotasAux { get => _cuotasAux; set => _cuotasAux = value; }
        /// <summary>
        /// Neither this field nor _isUsed has a DataMember, so they are not serialized, and setting
        /// them records nothing and leaves the tracking state unchanged.
        /// </summary>
        private int _cuotasAux;
        public bool IsUsed
        {
            get => _isUsed;
            set => _isUsed = value;
        }
        private bool _isUsed;
        /// <summary>
        /// Campo auxiliar que concatena nombre y vigencia Desde.
        /// </summary>
        public string NombreFechaVigenciaDesde
        {
            // string.Format uses the current culture, so the date part of the text depends on the
            // thread's culture settings.
            get { return string.Format("{0} / {1}", Nombre, VigenciaDesde); }
        }
        #endregion
    }
}
#pragma warning restore 1591
