/*
 * Holds one physical stock unit (serial number, optional RFID, initial and remaining stock, audit
 * data) as a self-tracking entity that records its own changes. Scalar setters store the old value
 * in ChangeTracker before they overwrite it, and then call OnPropertyChanged, which moves the
 * state to Modified. The reference properties (DepositoUbicacion, Lote, Proveedor, SKUEmpresa) run
 * Fixup methods that keep the other side's UnidadesFisicas collection and the matching foreign-key
 * ID in step. Foreign-key setters in turn drop a loaded reference whose ID disagrees. Each
 * collection is watched through CollectionChanged by a handler that links or unlinks the child,
 * starts its tracking and records the change; three of these collections also pass a delete of
 * this entity on to their children. While DataContract deserialization runs, IsDeserializing makes
 * every fixup return early, and tracking is switched on once it ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    [DataContract(IsReference=true)]
    [KnownType(typeof(Lote))]
    [KnownType(typeof(AsuntoCliente))]
    [KnownType(typeof(CartonSKUUF))]
    [KnownType(typeof(DepositoUbicacion))]
    [KnownType(typeof(InventarioSKUUnidadFisica))]
    [KnownType(typeof(RemitoLineaUF))]
    [KnownType(typeof(MoviminetoStockUF))]
    [KnownType(typeof(PrestamoMercaderiaSKU))]
    [KnownType(typeof(Proveedor))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(ReservaMercaderiaSKU))]
    [KnownType(typeof(FacturaLinea))]
    [KnownType(typeof(OrdenEntregaParcialSKU))]
    public partial class UnidadFisica : IObjectWithChangeTracker, INotifyPropertyChanged , ISTAuditableEntity
    {   
        #region Primitive Properties
    
        /// <summary>
        /// Serialized key alias that reads the same backing field as IDUnidadFisica. The private
        /// setter is empty, so anything assigned to ID (for example by the serializer) is dropped
        /// and ID always equals IDUnidadFisica.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDUnidadFisica; }
            private set { }
        }
          /// <summary>
          /// Returns the name of the key property as a constant string without needing an instance;
          /// it gives the same text as IDPropertyName.
          /// </summary>
          [DataMember]
        public static string StaticIDPropertyName { get { return "IDUnidadFisica"; } }
      
    /// <summary>
    /// Instance form of StaticIDPropertyName; its empty private setter means a deserialized value
    /// is ignored and the constant is always returned.
    /// </summary>
    [DataMember]
        
            public string IDPropertyName { get { return "IDUnidadFisica"; } private set { } }

        /// <summary>
        /// Constant true: the key of this entity is the single property IDUnidadFisica.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true;} }
        /// <summary>
        /// Instance form of StaticHasOnePropertyID; the empty setter discards assigned values, so
        /// it always reads true.
        /// </summary>
        [DataMember]        
            public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Primary key. Unlike the other scalars, it records no original value, and it can only
        /// change while change tracking is off or the entity is in the Added state.
        /// </summary>
        [DataMember]
        public long IDUnidadFisica
        {
            get { return _iDUnidadFisica; }
            set
            {
                // Assigning the value already held is a no-op, so it neither throws nor raises
                // PropertyChanged.
                if (_iDUnidadFisica != value)
                {
                    // Example: with tracking on and state Unchanged, changing the key from 5 to 7
                    // throws here, while the same assignment on an Added entity goes through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDUnidadFisica' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDUnidadFisica = value;
                    // OnPropertyChanged leaves an Added entity in Added, so setting the key of a
                    // new entity does not turn it into Modified.
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
        /// <summary>
        /// Shared by ID and IDUnidadFisica, and read by GetHashCode through ID.
        /// </summary>
        private long _iDUnidadFisica;
    
        /// <summary>
        /// Typical tracked scalar: the old value is recorded first, then the field is overwritten
        /// and then the change is announced. If the record came after the assignment, the new value
        /// would be stored as the original.
        /// </summary>
        [DataMember]
        public long NumeroSerie
        {
            get { return _numeroSerie; }
            set
            {
                if (_numeroSerie != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroSerie", _numeroSerie);
                    _numeroSerie = value;
                    OnPropertyChanged("NumeroSerie");
                }
            }
        }
        private long _numeroSerie;
    
        /// <summary>
        /// The lifted != on Nullable&lt;long&gt; treats null against a value as a change and null
        /// against null as equal, so clearing an already empty RFID records nothing.
        /// </summary>
        [DataMember]
        public Nullable<long> RFID
        {
            get { return _rFID; }
            set
            {
                if (_rFID != value)
                {
                    ChangeTracker.RecordOriginalValue("RFID", _rFID);
                    _rFID = value;
                    OnPropertyChanged("RFID");
                }
            }
        }
        private Nullable<long> _rFID;
    
        /// <summary>
        /// The double comparison is exact, so even a tiny rounding difference counts as a change.
        /// Because NaN != NaN is true, assigning NaN over NaN still records and raises the event.
        /// </summary>
        [DataMember]
        public double StockRestante
        {
            get { return _stockRestante; }
            set
            {
                if (_stockRestante != value)
                {
                    ChangeTracker.RecordOriginalValue("StockRestante", _stockRestante);
                    _stockRestante = value;
                    OnPropertyChanged("StockRestante");
                }
            }
        }
        private double _stockRestante;
    
        /// <summary>
        /// Nullable double, compared by the lifted !=; null to 0.0 counts as a change.
        /// </summary>
        [DataMember]
        public Nullable<double> StockInicial
        {
            get { return _stockInicial; }
            set
            {
                if (_stockInicial != value)
                {
                    ChangeTracker.RecordOriginalValue("StockInicial", _stockInicial);
                    _stockInicial = value;
                    OnPropertyChanged("StockInicial");
                }
            }
        }
        private Nullable<double> _stockInicial;
    
        /// <summary>
        /// Foreign key to SKUEmpresa. Outside deserialization, a loaded SKUEmpresa whose own ID
        /// differs is dropped, so the key and the reference never point at different rows.
        /// </summary>
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // While the serializer is filling members, the reference may already be set
                    // before the key arrives, so it is left alone until deserialization ends.
                    if (!IsDeserializing)
                    {
                        // Example: SKUEmpresa loaded with ID 10 and the key set to 12, so the
                        // reference is cleared through its setter, FixupSKUEmpresa removes this
                        // unit from the old UnidadesFisicas, and the key then becomes 12.
                        // FixupSKUEmpresa does not reset a non-nullable key when the reference
                        // goes null.
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        /// <summary>
        /// Nullable foreign key to Proveedor with the same guard as IDSKUEmpresa, but clearing
        /// Proveedor re-enters this setter.
        /// </summary>
        [DataMember]
        public Nullable<long> IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    if (!IsDeserializing)
                    {
                        // Trace with the current key 3 and a new value 5: setting Proveedor to
                        // null runs FixupProveedor, which sets IDProveedor to null. That nested
                        // call records 3 again and stores null; the outer call then stores 5 and
                        // raises once more.
                        if (Proveedor != null && Proveedor.IDProveedor != value)
                        {
                            Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private Nullable<long> _iDProveedor;
    
        /// <summary>
        /// Nullable foreign key to DepositoUbicacion; it behaves like IDProveedor, including the
        /// nested reset to null through FixupDepositoUbicacion when a mismatched reference is
        /// cleared.
        /// </summary>
        [DataMember]
        public Nullable<long> IDDepositoUbicacion
        {
            get { return _iDDepositoUbicacion; }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoUbicacion", _iDDepositoUbicacion);
                    if (!IsDeserializing)
                    {
                        if (DepositoUbicacion != null && DepositoUbicacion.IDDepositoUbicacion != value)
                        {
                            DepositoUbicacion = null;
                        }
                    }
                    _iDDepositoUbicacion = value;
                    OnPropertyChanged("IDDepositoUbicacion");
                }
            }
        }
        private Nullable<long> _iDDepositoUbicacion;
    
        /// <summary>
        /// Non-nullable foreign key to Lote. Clearing a mismatched Lote goes through FixupLote,
        /// which keeps the key, so the value assigned here is the one that remains.
        /// </summary>
        [DataMember]
        public long IDLote
        {
            get { return _iDLote; }
            set
            {
                if (_iDLote != value)
                {
                    ChangeTracker.RecordOriginalValue("IDLote", _iDLote);
                    if (!IsDeserializing)
                    {
                        if (Lote != null && Lote.IDLote != value)
                        {
                            Lote = null;
                        }
                    }
                    _iDLote = value;
                    OnPropertyChanged("IDLote");
                }
            }
        }
        private long _iDLote;
    
        /// <summary>
        /// Plain tracked scalar; nothing in this class fills it in, so callers must set it.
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
    
        /// <summary>
        /// DateTime equality compares ticks only, so a value that differs just in Kind is not
        /// treated as a change.
        /// </summary>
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
    
        /// <summary>
        /// Nullable tracked scalar; going from null to a value or back counts as a change.
        /// </summary>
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
    
        /// <summary>
        /// Nullable DateTime compared by ticks through the lifted !=; null against any date counts
        /// as a change.
        /// </summary>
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
    
        /// <summary>
        /// Nullable double with the usual record, assign and notify sequence; this class gives it
        /// no meaning.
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
    
        /// <summary>
        /// Same pattern as Dato1.
        /// </summary>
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
    
        /// <summary>
        /// Same pattern as Dato1.
        /// </summary>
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
    
        /// <summary>
        /// String != compares contents ordinally, so assigning equal text held in a different
        /// instance is not a change, while null and empty string are different.
        /// </summary>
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
    
        /// <summary>
        /// Same string comparison rules as Dato4.
        /// </summary>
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
    
        /// <summary>
        /// Same string comparison rules as Dato4.
        /// </summary>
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
        /// != on byte arrays compares references. Assigning a new array with identical bytes still
        /// records and raises, and changing bytes inside the current array in place records
        /// nothing.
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
        /// This flag is separate from ObjectState.Deleted: changing it marks the entity Modified,
        /// and it does not clear navigation properties or cascade.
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// One-to-many collection whose items point back through item.UnidadFisica. The getter
        /// creates it on first use, so callers never receive null; replacing the collection is only
        /// allowed while tracking is off or ManualPropertySet is on.
        /// </summary>
        [DataMember]
        public TrackableCollection<AsuntoCliente> AsuntosCliente
        {
            get
            {
                // The fixup handler is attached when the collection is created, so every later Add
                // or Remove keeps the child's back-reference and the tracking records in step.
                if (_asuntosCliente == null)
                {
                    _asuntosCliente = new TrackableCollection<AsuntoCliente>();
                    _asuntosCliente.CollectionChanged += FixupAsuntosCliente;
                }
                return _asuntosCliente;
            }
            set
            {
                // Reassigning the same instance is ignored, which avoids detaching and
                // re-attaching the handler.
                if (!ReferenceEquals(_asuntosCliente, value))
                {
                    // With tracking on, a whole new collection would bypass the addition and
                    // removal records, so only item-level changes are accepted unless
                    // ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one, so the dropped
                    // collection no longer affects this entity.
                    if (_asuntosCliente != null)
                    {
                        _asuntosCliente.CollectionChanged -= FixupAsuntosCliente;
                    }
                    // Assigning a collection raises no CollectionChanged, so items already in the
                    // new collection get no back-reference, tracking start or addition record.
                    _asuntosCliente = value;
                    if (_asuntosCliente != null)
                    {
                        _asuntosCliente.CollectionChanged += FixupAsuntosCliente;
                    }
                    // Only a notification is raised; OnNavigationPropertyChanged does not change
                    // the object state.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("AsuntosCliente");
                }
            }
        }
        private TrackableCollection<AsuntoCliente> _asuntosCliente;
    
        /// <summary>
        /// Like AsuntosCliente, but each child is also tied to this entity's delete: its
        /// HandleCascadeDelete listens to this ChangeTracker's ObjectStateChanging.
        /// </summary>
        [DataMember]
        public TrackableCollection<CartonSKUUF> CartonsSKUs
        {
            get
            {
                if (_cartonsSKUs == null)
                {
                    _cartonsSKUs = new TrackableCollection<CartonSKUUF>();
                    _cartonsSKUs.CollectionChanged += FixupCartonsSKUs;
                }
                return _cartonsSKUs;
            }
            set
            {
                if (!ReferenceEquals(_cartonsSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cartonsSKUs != null)
                    {
                        _cartonsSKUs.CollectionChanged -= FixupCartonsSKUs;
                        // Before replacement, every old child is unsubscribed, so deleting this
                        // entity later no longer marks those children deleted.
                        foreach (var item in _cartonsSKUs)
                        {
                            CartonSKUUF entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        };
                    }
                    _cartonsSKUs = value;
                    if (_cartonsSKUs != null)
                    {
                        _cartonsSKUs.CollectionChanged += FixupCartonsSKUs;
                        // Children already in the new collection are subscribed here because no
                        // CollectionChanged fires for them.
                        foreach (var item in _cartonsSKUs)
                        {
                            CartonSKUUF entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        };
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("CartonsSKUs");
                }
            }
        }
        private TrackableCollection<CartonSKUUF> _cartonsSKUs;
    
        /// <summary>
        /// Reference to the owning location. Outside ManualPropertySet, the setter stores the new
        /// reference and then lets FixupDepositoUbicacion move this unit between the
        /// UnidadesFisicas collections and copy the key.
        /// </summary>
        [DataMember]
        public DepositoUbicacion DepositoUbicacion
        {
            get { return _depositoUbicacion; }
            set
            {
                if (!ReferenceEquals(_depositoUbicacion, value))
                {
                    // The old reference is kept before the field is overwritten, so the fixup can
                    // remove this unit from it; under ManualPropertySet, only the field is stored
                    // and no fixup or notification runs.
                    var previousValue = ChangeTracker.ManualPropertySet ? value : _depositoUbicacion;
                    _depositoUbicacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoUbicacion(previousValue);
                        OnNavigationPropertyChanged("DepositoUbicacion");
                    }
                }
            }
        }
        private DepositoUbicacion _depositoUbicacion;
    
        /// <summary>
        /// Cascading collection handled like CartonsSKUs: children are subscribed to
        /// HandleCascadeDelete when it is set and when items are added.
        /// </summary>
        [DataMember]
        public TrackableCollection<InventarioSKUUnidadFisica> InventariosSKUs
        {
            get
            {
                if (_inventariosSKUs == null)
                {
                    _inventariosSKUs = new TrackableCollection<InventarioSKUUnidadFisica>();
                    _inventariosSKUs.CollectionChanged += FixupInventariosSKUs;
                }
                return _inventariosSKUs;
            }
            set
            {
                if (!ReferenceEquals(_inventariosSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inventariosSKUs != null)
                    {
                        _inventariosSKUs.CollectionChanged -= FixupInventariosSKUs;
                        // Old children stop listening before the swap, so only children of the
                        // current collection are cascaded.
                        foreach (var item in _inventariosSKUs)
                        {
                            InventarioSKUUnidadFisica entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        };
                    }
                    _inventariosSKUs = value;
                    if (_inventariosSKUs != null)
                    {
                        _inventariosSKUs.CollectionChanged += FixupInventariosSKUs;
                        // Current children start listening here, because assigning the collection
                        // raises no add events.
                        foreach (var item in _inventariosSKUs)
                        {
                            InventarioSKUUnidadFisica entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        };
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("InventariosSKUs");
                }
            }
        }
        private TrackableCollection<InventarioSKUUnidadFisica> _inventariosSKUs;
    
        /// <summary>
        /// Reference to the Lote; FixupLote keeps Lote.UnidadesFisicas and IDLote in line, but it
        /// never clears IDLote when the reference becomes null.
        /// </summary>
        [DataMember]
        public Lote Lote
        {
            get { return _lote; }
            set
            {
                if (!ReferenceEquals(_lote, value))
                {
                    // The previous reference is kept for FixupLote; under ManualPropertySet, only
                    // the field changes.
                    var previousValue = ChangeTracker.ManualPropertySet ? value : _lote;
                    _lote = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupLote(previousValue);
                        OnNavigationPropertyChanged("Lote");
                    }
                }
            }
        }
        private Lote _lote;
    
        /// <summary>
        /// Cascading collection handled like CartonsSKUs and InventariosSKUs.
        /// </summary>
        [DataMember]
        public TrackableCollection<MoviminetoStockUF> MoviminetosStock
        {
            get
            {
                if (_moviminetosStock == null)
                {
                    _moviminetosStock = new TrackableCollection<MoviminetoStockUF>();
                    _moviminetosStock.CollectionChanged += FixupMoviminetosStock;
                }
                return _moviminetosStock;
            }
            set
            {
                if (!ReferenceEquals(_moviminetosStock, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_moviminetosStock != null)
                    {
                        _moviminetosStock.CollectionChanged -= FixupMoviminetosStock;
                        // Unsubscribe old children from cascade delete before dropping the
                        // collection.
                        foreach (var item in _moviminetosStock)
                        {
                            MoviminetoStockUF entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        };
                    }
                    _moviminetosStock = value;
                    if (_moviminetosStock != null)
                    {
                        _moviminetosStock.CollectionChanged += FixupMoviminetosStock;
                        // Subscribe the children of the incoming collection, since no add events
                        // fire for them.
                        foreach (var item in _moviminetosStock)
                        {
                            MoviminetoStockUF entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        };
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MoviminetosStock");
                }
            }
        }
        private TrackableCollection<MoviminetoStockUF> _moviminetosStock;
    
        /// <summary>
        /// Non-cascading one-to-many collection: removing a child only clears its back-reference
        /// and records the removal; it is not marked deleted.
        /// </summary>
        [DataMember]
        public TrackableCollection<PrestamoMercaderiaSKU> PrestamosMercaderiaSKUs
        {
            get
            {
                if (_prestamosMercaderiaSKUs == null)
                {
                    _prestamosMercaderiaSKUs = new TrackableCollection<PrestamoMercaderiaSKU>();
                    _prestamosMercaderiaSKUs.CollectionChanged += FixupPrestamosMercaderiaSKUs;
                }
                return _prestamosMercaderiaSKUs;
            }
            set
            {
                if (!ReferenceEquals(_prestamosMercaderiaSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_prestamosMercaderiaSKUs != null)
                    {
                        _prestamosMercaderiaSKUs.CollectionChanged -= FixupPrestamosMercaderiaSKUs;
                    }
                    _prestamosMercaderiaSKUs = value;
                    if (_prestamosMercaderiaSKUs != null)
                    {
                        _prestamosMercaderiaSKUs.CollectionChanged += FixupPrestamosMercaderiaSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PrestamosMercaderiaSKUs");
                }
            }
        }
        private TrackableCollection<PrestamoMercaderiaSKU> _prestamosMercaderiaSKUs;
    
        /// <summary>
        /// Nullable reference to Proveedor; with a null reference, FixupProveedor also sets
        /// IDProveedor to null.
        /// </summary>
        [DataMember]
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    // The old reference is kept so FixupProveedor can take this unit out of its
                    // UnidadesFisicas.
                    var previousValue = ChangeTracker.ManualPropertySet ? value : _proveedor;
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        private Proveedor _proveedor;
    
        /// <summary>
        /// Non-cascading one-to-many collection handled like AsuntosCliente.
        /// </summary>
        [DataMember]
        public TrackableCollection<RemitoLineaUF> RemitosLineas
        {
            get
            {
                if (_remitosLineas == null)
                {
                    _remitosLineas = new TrackableCollection<RemitoLineaUF>();
                    _remitosLineas.CollectionChanged += FixupRemitosLineas;
                }
                return _remitosLineas;
            }
            set
            {
                if (!ReferenceEquals(_remitosLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosLineas != null)
                    {
                        _remitosLineas.CollectionChanged -= FixupRemitosLineas;
                    }
                    _remitosLineas = value;
                    if (_remitosLineas != null)
                    {
                        _remitosLineas.CollectionChanged += FixupRemitosLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("RemitosLineas");
                }
            }
        }
        private TrackableCollection<RemitoLineaUF> _remitosLineas;
    
        /// <summary>
        /// Non-cascading one-to-many collection handled like AsuntosCliente.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReservaMercaderiaSKU> ReservasMercaderiasSKUs
        {
            get
            {
                if (_reservasMercaderiasSKUs == null)
                {
                    _reservasMercaderiasSKUs = new TrackableCollection<ReservaMercaderiaSKU>();
                    _reservasMercaderiasSKUs.CollectionChanged += FixupReservasMercaderiasSKUs;
                }
                return _reservasMercaderiasSKUs;
            }
            set
            {
                if (!ReferenceEquals(_reservasMercaderiasSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_reservasMercaderiasSKUs != null)
                    {
                        _reservasMercaderiasSKUs.CollectionChanged -= FixupReservasMercaderiasSKUs;
                    }
                    _reservasMercaderiasSKUs = value;
                    if (_reservasMercaderiasSKUs != null)
                    {
                        _reservasMercaderiasSKUs.CollectionChanged += FixupReservasMercaderiasSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ReservasMercaderiasSKUs");
                }
            }
        }
        private TrackableCollection<ReservaMercaderiaSKU> _reservasMercaderiasSKUs;
    
        /// <summary>
        /// Reference to SKUEmpresa; like Lote, a null reference leaves IDSKUEmpresa unchanged.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    // The old reference is kept for FixupSKUEmpresa; under ManualPropertySet, no
                    // fixup runs.
                    var previousValue = ChangeTracker.ManualPropertySet ? value : _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
    
        /// <summary>
        /// Many-to-many collection: its fixup adds or removes this unit in item.UnidadesFisicas
        /// instead of setting a single back-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaLinea> FacturasLineas
        {
            get
            {
                if (_facturasLineas == null)
                {
                    _facturasLineas = new TrackableCollection<FacturaLinea>();
                    _facturasLineas.CollectionChanged += FixupFacturasLineas;
                }
                return _facturasLineas;
            }
            set
            {
                if (!ReferenceEquals(_facturasLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasLineas != null)
                    {
                        _facturasLineas.CollectionChanged -= FixupFacturasLineas;
                    }
                    _facturasLineas = value;
                    if (_facturasLineas != null)
                    {
                        _facturasLineas.CollectionChanged += FixupFacturasLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasLineas");
                }
            }
        }
        private TrackableCollection<FacturaLinea> _facturasLineas;
    
        /// <summary>
        /// Many-to-many collection handled like FacturasLineas.
        /// </summary>
        [DataMember]
        public TrackableCollection<OrdenEntregaParcialSKU> EntregasParcialesOrden
        {
            get
            {
                if (_entregasParcialesOrden == null)
                {
                    _entregasParcialesOrden = new TrackableCollection<OrdenEntregaParcialSKU>();
                    _entregasParcialesOrden.CollectionChanged += FixupEntregasParcialesOrden;
                }
                return _entregasParcialesOrden;
            }
            set
            {
                if (!ReferenceEquals(_entregasParcialesOrden, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entregasParcialesOrden != null)
                    {
                        _entregasParcialesOrden.CollectionChanged -= FixupEntregasParcialesOrden;
                    }
                    _entregasParcialesOrden = value;
                    if (_entregasParcialesOrden != null)
                    {
                        _entregasParcialesOrden.CollectionChanged += FixupEntregasParcialesOrden;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("EntregasParcialesOrden");
                }
            }
        }
        private TrackableCollection<OrdenEntregaParcialSKU> _entregasParcialesOrden;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged

        /// <summary>
        /// Moves the state to Modified for any state other than Added and Deleted, so a pending
        /// insert is not turned into an update and a pending delete is not undone. The event is
        /// raised afterwards.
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
        /// Raises PropertyChanged only; reference changes are recorded by the Fixup methods, and
        /// collection changes by the RecordAddition and RecordRemoval calls, not by the state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation: the event is reachable only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Private backing delegate; a null check before each raise handles the case with no
        /// subscribers.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily on first access, with HandleObjectStateChanging attached, so a move to
        /// Deleted always clears the navigation properties.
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
            // The setter moves only HandleObjectStateChanging to the new tracker; child
            // HandleCascadeDelete subscriptions stay on whichever tracker they were added to.
            set
            {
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
        /// Runs before this entity becomes Deleted; it detaches every related entity through
        /// ClearNavigationProperties.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Subscribed by parent entities to their own tracker's ObjectStateChanging; when the
        /// parent is about to become Deleted, this unit marks itself deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; it disables fixups and
        /// the foreign-key reference checks while the serializer writes members.
        /// </summary>
        private bool _isDeserializing;

    	/// <summary>
    	/// Setter is private, so only the serialization callbacks below toggle it; derived classes
    	/// can only read it.
    	/// </summary>
    	protected bool IsDeserializing
    	{
		    get => _isDeserializing;
		    private set => _isDeserializing = value;
	    }
        /// <summary>
        /// The serializer calls this before it populates members, so the property setters it
        /// invokes make no cross-links and drop no references.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After population, the flag is cleared and tracking is turned on. Fixups skipped during
        /// deserialization are not run again here, so the inverse collections are not rebuilt.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Called when this entity is about to be Deleted. Each Clear goes through the collection's
        /// CollectionChanged handler, and each reference is set to null through its setter, so
        /// FixupDepositoUbicacion and FixupProveedor also clear their keys, while IDLote and
        /// IDSKUEmpresa keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AsuntosCliente.Clear();
            CartonsSKUs.Clear();
            DepositoUbicacion = null;
            InventariosSKUs.Clear();
            Lote = null;
            MoviminetosStock.Clear();
            PrestamosMercaderiaSKUs.Clear();
            Proveedor = null;
            RemitosLineas.Clear();
            ReservasMercaderiasSKUs.Clear();
            SKUEmpresa = null;
            FacturasLineas.Clear();
            EntregasParcialesOrden.Clear();
        }

        #endregion

        #region Association Fixup
        /// <summary>
        /// Syncs the other side and the key after DepositoUbicacion changed. With skipKeys true, a
        /// null reference leaves IDDepositoUbicacion as it is; this class only calls it with the
        /// default false.
        /// </summary>
        private void FixupDepositoUbicacion(DepositoUbicacion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks on both collections keep this unit from being removed or added
            // twice when the other side also reacts to the change.
            if (previousValue != null && previousValue.UnidadesFisicas.Contains(this))
            {
                previousValue.UnidadesFisicas.Remove(this);
            }
    
            if (DepositoUbicacion != null)
            {
                if (!DepositoUbicacion.UnidadesFisicas.Contains(this))
                {
                    DepositoUbicacion.UnidadesFisicas.Add(this);
                }
                // Writing the key through its setter finds that the reference already matches, so
                // the reference is kept.
                IDDepositoUbicacion = DepositoUbicacion.IDDepositoUbicacion;
            }
            else if (!skipKeys)
            {
                IDDepositoUbicacion = null;
            }
    
            // If the new reference equals the recorded original, the change was undone and the
            // entry is dropped; otherwise the previous reference is recorded. Example: original A,
            // set to B records A; set back to A removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoUbicacion")
                    && ChangeTracker.OriginalValues["DepositoUbicacion"] == DepositoUbicacion)
                {
                    ChangeTracker.OriginalValues.Remove("DepositoUbicacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoUbicacion", previousValue);
                }
                // A related entity that is not yet tracked starts tracking, so its own later edits
                // are captured too.
                if (DepositoUbicacion != null && !DepositoUbicacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoUbicacion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupDepositoUbicacion, but without skipKeys and without a null branch:
        /// when Lote becomes null, IDLote keeps its last value.
        /// </summary>
        private void FixupLote(Lote previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Take this unit out of the old Lote's collection, if it is there.
            if (previousValue != null && previousValue.UnidadesFisicas.Contains(this))
            {
                previousValue.UnidadesFisicas.Remove(this);
            }
    
            if (Lote != null)
            {
                if (!Lote.UnidadesFisicas.Contains(this))
                {
                    Lote.UnidadesFisicas.Add(this);
                }
                // Copy the Lote key; the IDLote setter then sees a matching reference and keeps
                // it.
                IDLote = Lote.IDLote;
            }
    
            // Undo detection and original-value recording, as in FixupDepositoUbicacion.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Lote")
                    && ChangeTracker.OriginalValues["Lote"] == Lote)
                {
                    ChangeTracker.OriginalValues.Remove("Lote");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Lote", previousValue);
                }
                if (Lote != null && !Lote.ChangeTracker.ChangeTrackingEnabled)
                {
                    Lote.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupDepositoUbicacion for the nullable Proveedor key; clearing the reference
        /// sets IDProveedor to null unless skipKeys is true.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Detach this unit from the previous Proveedor's UnidadesFisicas.
            if (previousValue != null && previousValue.UnidadesFisicas.Contains(this))
            {
                previousValue.UnidadesFisicas.Remove(this);
            }
    
            if (Proveedor != null)
            {
                if (!Proveedor.UnidadesFisicas.Contains(this))
                {
                    Proveedor.UnidadesFisicas.Add(this);
                }
                // Keeps the foreign key equal to the referenced Proveedor's key.
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                IDProveedor = null;
            }
    
            // Record the previous Proveedor unless the change returns to the original one.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
                    && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupLote: it links this unit into SKUEmpresa.UnidadesFisicas and copies the
        /// key, and it keeps IDSKUEmpresa when the reference becomes null.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Detach this unit from the previous SKUEmpresa's UnidadesFisicas.
            if (previousValue != null && previousValue.UnidadesFisicas.Contains(this))
            {
                previousValue.UnidadesFisicas.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.UnidadesFisicas.Contains(this))
                {
                    SKUEmpresa.UnidadesFisicas.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            // Record the previous SKUEmpresa unless the change returns to the original one; start
            // tracking the new one if needed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Reacts to changes in AsuntosCliente: added items get this unit as their UnidadFisica,
        /// start tracking and are recorded as additions; removed items are unlinked and recorded as
        /// removals, but they are not deleted.
        /// </summary>
        private void FixupAsuntosCliente(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (AsuntoCliente item in e.NewItems)
                {
                    // Setting the child's reference lets its own fixup handle the child's side,
                    // such as its key.
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        // Tracking is started on the child before the addition is recorded, so its
                        // later edits are captured too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AsuntoCliente item in e.OldItems)
                {
                    // A child moved to another unit first already points there, so it is only set
                    // to null if it still points at this unit.
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
        }

        /// <summary>
        /// Like FixupAsuntosCliente, but removal deletes the child, and every added child is
        /// subscribed to cascade delete.
        /// </summary>
        private void FixupCartonsSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (CartonSKUUF item in e.NewItems)
                {
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CartonsSKUs", item);
                    }
                    // The subscription happens whether or not tracking is on, so cascading also
                    // works for untracked graphs.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CartonSKUUF item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CartonsSKUs", item);
                        // A removed child that is still Added is not marked deleted; any other
                        // child is, so removing a carton from the collection deletes it.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Without this, a removed child would still be deleted later along with this
                    // unit.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same rules as FixupCartonsSKUs for the inventory children: link, track, record,
        /// subscribe on add; unlink, record, delete unless Added, unsubscribe on remove.
        /// </summary>
        private void FixupInventariosSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (InventarioSKUUnidadFisica item in e.NewItems)
                {
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("InventariosSKUs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (InventarioSKUUnidadFisica item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InventariosSKUs", item);
                        // Removal deletes the child unless it is still Added.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Stop cascading to a child that no longer belongs here.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same rules as FixupCartonsSKUs for stock-movement children.
        /// </summary>
        private void FixupMoviminetosStock(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (MoviminetoStockUF item in e.NewItems)
                {
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MoviminetosStock", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MoviminetoStockUF item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MoviminetosStock", item);
                        // Removal deletes any child that is not still Added.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // The removed child no longer follows this unit's delete.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Non-cascading fixup like FixupAsuntosCliente: removed children keep their own state and
        /// only lose the back-reference.
        /// </summary>
        private void FixupPrestamosMercaderiaSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PrestamoMercaderiaSKU item in e.NewItems)
                {
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PrestamosMercaderiaSKUs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PrestamoMercaderiaSKU item in e.OldItems)
                {
                    // Only clear the back-reference if it still points to this unit.
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PrestamosMercaderiaSKUs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Non-cascading fixup like FixupAsuntosCliente.
        /// </summary>
        private void FixupRemitosLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (RemitoLineaUF item in e.NewItems)
                {
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosLineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RemitoLineaUF item in e.OldItems)
                {
                    // The guard keeps a line already reassigned to another unit unchanged.
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosLineas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Non-cascading fixup like FixupAsuntosCliente.
        /// </summary>
        private void FixupReservasMercaderiasSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ReservaMercaderiaSKU item in e.NewItems)
                {
                    item.UnidadFisica = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReservasMercaderiasSKUs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ReservaMercaderiaSKU item in e.OldItems)
                {
                    // The guard keeps a reservation already reassigned to another unit unchanged.
                    if (ReferenceEquals(item.UnidadFisica, this))
                    {
                        item.UnidadFisica = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderiasSKUs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup: it keeps this unit in each invoice line's UnidadesFisicas. The
        /// Contains checks stop the two collections from adding or removing each other repeatedly
        /// when both sides react.
        /// </summary>
        private void FixupFacturasLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (FacturaLinea item in e.NewItems)
                {
                    // Add the reverse link only when it is missing, so the item's own handler
                    // adding back finds it already there.
                    if (!item.UnidadesFisicas.Contains(this))
                    {
                        item.UnidadesFisicas.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasLineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaLinea item in e.OldItems)
                {
                    // Remove the reverse link only if present; removal here never deletes the
                    // line.
                    if (item.UnidadesFisicas.Contains(this))
                    {
                        item.UnidadesFisicas.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasLineas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup with the same rules as FixupFacturasLineas.
        /// </summary>
        private void FixupEntregasParcialesOrden(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (OrdenEntregaParcialSKU item in e.NewItems)
                {
                    // Reverse link is added once only.
                    if (!item.UnidadesFisicas.Contains(this))
                    {
                        item.UnidadesFisicas.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                           
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntregasParcialesOrden", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenEntregaParcialSKU item in e.OldItems)
                {
                    // Reverse link is removed if present; the delivery entry itself is not
                    // deleted.
                    if (item.UnidadesFisicas.Contains(this))
                    {
                        item.UnidadesFisicas.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntregasParcialesOrden", item);
                    }
                }
            }
        }

        #endregion

        #endregion        

        #region Instance Methods
        /// <summary>
        /// Entities with a positive key hash by that key, so two instances loaded for the same row
        /// give the same hash; entities with key 0 or less use the reference-based hash.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash changes when IDUnidadFisica goes from 0 to a positive value, so an entity
            // held in a hash-based collection at that moment would sit in the wrong bucket.
            if (ID > 0)    
                return (int)ID;
            // Fallback for unsaved entities: the object's own hash, which does not depend on any
            // property values.
            return base.GetHashCode();
        }

        #endregion
    }
}
