/*
 * Defines the Deposito entity: its scalar columns, its three single references (Sucursal,
 * Direccion, UbicacionDefault) and its ten child collections, all serializable through
 * DataContract with object references preserved. Every scalar setter skips no-op writes, hands the
 * old value to ChangeTracker, stores the new one and calls OnPropertyChanged, which moves the
 * tracker state to Modified. Reference setters and collection CollectionChanged events go through
 * Fixup methods that keep both sides of each association and the foreign-key columns in agreement,
 * and that log original values or collection additions and removals while tracking is on. During
 * deserialization the IsDeserializing flag turns off these consistency steps, and change tracking
 * is switched on once deserialization ends. When the tracker moves to Deleted, every navigation
 * property is cleared.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Direccion))]
    [KnownType(typeof(DepositoUbicacion))]
    [KnownType(typeof(Inventario))]
    [KnownType(typeof(DepositoPasillo))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(PrestamoMercaderia))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(StockSucursalLimite))]
    [KnownType(typeof(StockCierre))]
    [DataContract(IsReference = true)]
    public partial class Deposito : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Key exposed under a generic name. The getter reads _iDDeposito directly. The empty
        /// private setter gives the serializer something to call but discards what it is given, so
        /// ID always equals IDDeposito.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDDeposito; }
            private set { }
        }

        /// <summary>
        /// Static form of IDPropertyName, usable without an instance. Both return the name of the
        /// key property, "IDDeposito".
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDDeposito"; }
        }

        /// <summary>
        /// Instance form of the key property name. Its empty private setter ignores deserialized
        /// values, so the name cannot be overwritten.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDDeposito"; }
            private set { }
        }

        /// <summary>
        /// Static form of HasOnePropertyID. It is true because the key is the single column
        /// IDDeposito.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Always true, since IDDeposito alone forms the key. As with ID, the setter is empty and
        /// ignores any incoming value.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Primary key column, read back through ID and used by GetHashCode.
        /// </summary>
        [DataMember]
        public long IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                // Writing the current value returns at once, so even a tracked entity in the
                // Unchanged state can have its key re-assigned to the same number without
                // throwing.
                if (_iDDeposito != value)
                {
                    // A key may change only while tracking is off or the entity is in the Added
                    // state. Example: a tracked Unchanged entity with key 5 that is set to 7
                    // throws here, and _iDDeposito stays 5.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDeposito' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalar setters, this one records no original value for the
                    // key. It still calls OnPropertyChanged, which leaves an Added entity in the
                    // Added state.
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }
        private long _iDDeposito;

        /// <summary>
        /// Shows the pattern all plain scalar setters share. String != compares contents, so
        /// assigning an equal string is a no-op: nothing is recorded, no event is raised and the
        /// tracker state is unchanged.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    // Runs before the field is overwritten, so the tracker receives the value the
                    // property held before this assignment.
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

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
        /// Same scalar pattern for a bool. Only a real flip from true to false, or back, reaches
        /// the tracker.
        /// </summary>
        [DataMember]
        public bool DepositoConInterfazStock
        {
            get { return _depositoConInterfazStock; }
            set
            {
                if (_depositoConInterfazStock != value)
                {
                    ChangeTracker.RecordOriginalValue("DepositoConInterfazStock", _depositoConInterfazStock);
                    _depositoConInterfazStock = value;
                    OnPropertyChanged("DepositoConInterfazStock");
                }
            }
        }
        private bool _depositoConInterfazStock;

        [DataMember]
        public bool EsLogico
        {
            get { return _esLogico; }
            set
            {
                if (_esLogico != value)
                {
                    ChangeTracker.RecordOriginalValue("EsLogico", _esLogico);
                    _esLogico = value;
                    OnPropertyChanged("EsLogico");
                }
            }
        }
        private bool _esLogico;

        /// <summary>
        /// Foreign key to Sucursal. Besides the usual tracking, it keeps the loaded Sucursal
        /// reference consistent with the key.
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
                    // While deserializing, members arrive one at a time. Skipping the check keeps
                    // a key that arrives before its reference from clearing that reference.
                    if (!IsDeserializing)
                    {
                        // If the loaded Sucursal has a different key, the reference is dropped
                        // rather than left contradicting the key. The Sucursal setter then runs
                        // FixupSucursal, which takes this entity out of the old Depositos. Because
                        // Sucursal is null at that point, FixupSucursal leaves IDSucursal alone,
                        // and the next statement stores the new key.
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
        /// Nullable foreign key to Direccion. The lifted != treats null and null as equal and null
        /// and any number as different.
        /// </summary>
        [DataMember]
        public long? IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccion", _iDDireccion);
                    if (!IsDeserializing)
                    {
                        // Example: IDDireccion is 3 with Direccion loaded and is set to 7.
                        // Direccion is set to null, FixupDireccion then sets IDDireccion to null
                        // through a nested call to this setter, and this outer call then stores 7.
                        // The final state is IDDireccion 7 with Direccion null.
                        if (Direccion != null && Direccion.IDDireccion != value)
                        {
                            Direccion = null;
                        }
                    }
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }
        private long? _iDDireccion;

        /// <summary>
        /// Nullable foreign key to UbicacionDefault. It is matched against the related object's
        /// IDDepositoUbicacion, not an IDDeposito-style name.
        /// </summary>
        [DataMember]
        public long? IDUbicacionDefault
        {
            get { return _iDUbicacionDefault; }
            set
            {
                if (_iDUbicacionDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUbicacionDefault", _iDUbicacionDefault);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDDireccion. A mismatch drops the reference, and
                        // FixupUbicacionDefault briefly sets the key to null before this setter
                        // stores the new value.
                        if (UbicacionDefault != null && UbicacionDefault.IDDepositoUbicacion != value)
                        {
                            UbicacionDefault = null;
                        }
                    }
                    _iDUbicacionDefault = value;
                    OnPropertyChanged("IDUbicacionDefault");
                }
            }
        }
        private long? _iDUbicacionDefault;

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
        /// DateTime != compares ticks only, so re-assigning the same instant with a different
        /// DateTimeKind counts as no change and is not recorded.
        /// </summary>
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
                // Nullable user key. Moving between null and a value counts as a change, while
                // null to null does not.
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
        /// Concurrency token from the store.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Byte arrays are compared by reference. A new array with the same bytes still
                // counts as a change: the old array is recorded and the entity is marked Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference to the owning Sucursal. Setting it also updates the inverse Sucursal.Depositos
        /// collection and IDSucursal through FixupSucursal.
        /// </summary>
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // Compared by reference, so a different Sucursal instance with the same key still
                // runs the fixup.
                if (!ReferenceEquals(_sucursal, value))
                {
                    // When ManualPropertySet is on, the fixup is skipped, so the previous value is
                    // not kept and the field is assigned raw.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursal;
                    _sucursal = value;
                    // The fixup and the notification run only for ordinary assignments. The
                    // notification does not change tracker state by itself; any Modified marking
                    // comes from the key setter that the fixup calls.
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
        /// Optional Direccion reference. Setting it keeps Direccion.Depositos and IDDireccion in
        /// line, and setting null also clears IDDireccion.
        /// </summary>
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                if (!ReferenceEquals(_direccion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _direccion;
                    _direccion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDireccion(previousValue);
                        OnNavigationPropertyChanged("Direccion");
                    }
                }
            }
        }
        private Direccion _direccion;

        /// <summary>
        /// Reference to the default DepositoUbicacion. Its inverse collection is
        /// DepositosUbicacionDefaults, a separate association from the Ubicaciones collection
        /// further down.
        /// </summary>
        [DataMember]
        public DepositoUbicacion UbicacionDefault
        {
            get { return _ubicacionDefault; }
            set
            {
                if (!ReferenceEquals(_ubicacionDefault, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _ubicacionDefault;
                    _ubicacionDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUbicacionDefault(previousValue);
                        OnNavigationPropertyChanged("UbicacionDefault");
                    }
                }
            }
        }
        private DepositoUbicacion _ubicacionDefault;

        /// <summary>
        /// Child collection whose items point back through Inventario.Deposito. Each add or remove
        /// is routed through FixupInventarios.
        /// </summary>
        [DataMember]
        public TrackableCollection<Inventario> Inventarios
        {
            get
            {
                // Created on first read and subscribed at once, so the getter never returns null.
                // ClearNavigationProperties relies on this when it calls Clear on every
                // collection.
                if (_inventarios == null)
                {
                    _inventarios = new TrackableCollection<Inventario>();
                    _inventarios.CollectionChanged += FixupInventarios;
                }
                return _inventarios;
            }
            set
            {
                if (!ReferenceEquals(_inventarios, value))
                {
                    // Replacing the whole collection would skip per-item fixup and logging, so it
                    // is refused while tracking is on unless ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Moves the handler from the old collection to the new one so that only the
                    // current collection drives fixups. Items already inside the new collection
                    // raise no CollectionChanged, so their back-references are not set here.
                    if (_inventarios != null)
                    {
                        _inventarios.CollectionChanged -= FixupInventarios;
                    }
                    _inventarios = value;
                    if (_inventarios != null)
                    {
                        _inventarios.CollectionChanged += FixupInventarios;
                    }
                    // Assigning null is allowed. The next read of Inventarios then creates a fresh
                    // empty collection.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Inventarios");
                }
            }
        }
        private TrackableCollection<Inventario> _inventarios;

        /// <summary>
        /// Child collection linked back through DepositoPasillo.Deposito. Its getter and setter
        /// follow the same rules as Inventarios.
        /// </summary>
        [DataMember]
        public TrackableCollection<DepositoPasillo> Pasillos
        {
            get
            {
                if (_pasillos == null)
                {
                    _pasillos = new TrackableCollection<DepositoPasillo>();
                    _pasillos.CollectionChanged += FixupPasillos;
                }
                return _pasillos;
            }
            set
            {
                if (!ReferenceEquals(_pasillos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pasillos != null)
                    {
                        _pasillos.CollectionChanged -= FixupPasillos;
                    }
                    _pasillos = value;
                    if (_pasillos != null)
                    {
                        _pasillos.CollectionChanged += FixupPasillos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Pasillos");
                }
            }
        }
        private TrackableCollection<DepositoPasillo> _pasillos;

        /// <summary>
        /// Pedido items whose DepositoOrigen is this Deposito; FixupPedidosDesdeMi sets that
        /// reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<Pedido> PedidosDesdeMi
        {
            get
            {
                if (_pedidosDesdeMi == null)
                {
                    _pedidosDesdeMi = new TrackableCollection<Pedido>();
                    _pedidosDesdeMi.CollectionChanged += FixupPedidosDesdeMi;
                }
                return _pedidosDesdeMi;
            }
            set
            {
                if (!ReferenceEquals(_pedidosDesdeMi, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidosDesdeMi != null)
                    {
                        _pedidosDesdeMi.CollectionChanged -= FixupPedidosDesdeMi;
                    }
                    _pedidosDesdeMi = value;
                    if (_pedidosDesdeMi != null)
                    {
                        _pedidosDesdeMi.CollectionChanged += FixupPedidosDesdeMi;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PedidosDesdeMi");
                }
            }
        }
        private TrackableCollection<Pedido> _pedidosDesdeMi;

        /// <summary>
        /// Pedido items whose DepositoDestino is this Deposito. A Pedido can appear in both Pedido
        /// collections of different Deposito objects.
        /// </summary>
        [DataMember]
        public TrackableCollection<Pedido> PedidosHaciaMi
        {
            get
            {
                if (_pedidosHaciaMi == null)
                {
                    _pedidosHaciaMi = new TrackableCollection<Pedido>();
                    _pedidosHaciaMi.CollectionChanged += FixupPedidosHaciaMi;
                }
                return _pedidosHaciaMi;
            }
            set
            {
                if (!ReferenceEquals(_pedidosHaciaMi, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidosHaciaMi != null)
                    {
                        _pedidosHaciaMi.CollectionChanged -= FixupPedidosHaciaMi;
                    }
                    _pedidosHaciaMi = value;
                    if (_pedidosHaciaMi != null)
                    {
                        _pedidosHaciaMi.CollectionChanged += FixupPedidosHaciaMi;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PedidosHaciaMi");
                }
            }
        }
        private TrackableCollection<Pedido> _pedidosHaciaMi;

        /// <summary>
        /// PrestamoMercaderia items linked back through DepositoOrigen.
        /// </summary>
        [DataMember]
        public TrackableCollection<PrestamoMercaderia> PrestamosMercaderia
        {
            get
            {
                if (_prestamosMercaderia == null)
                {
                    _prestamosMercaderia = new TrackableCollection<PrestamoMercaderia>();
                    _prestamosMercaderia.CollectionChanged += FixupPrestamosMercaderia;
                }
                return _prestamosMercaderia;
            }
            set
            {
                if (!ReferenceEquals(_prestamosMercaderia, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_prestamosMercaderia != null)
                    {
                        _prestamosMercaderia.CollectionChanged -= FixupPrestamosMercaderia;
                    }
                    _prestamosMercaderia = value;
                    if (_prestamosMercaderia != null)
                    {
                        _prestamosMercaderia.CollectionChanged += FixupPrestamosMercaderia;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PrestamosMercaderia");
                }
            }
        }
        private TrackableCollection<PrestamoMercaderia> _prestamosMercaderia;

        /// <summary>
        /// Remito items linked back through DepositoDestino.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> RemitosDepositoDestino
        {
            get
            {
                if (_remitosDepositoDestino == null)
                {
                    _remitosDepositoDestino = new TrackableCollection<Remito>();
                    _remitosDepositoDestino.CollectionChanged += FixupRemitosDepositoDestino;
                }
                return _remitosDepositoDestino;
            }
            set
            {
                if (!ReferenceEquals(_remitosDepositoDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosDepositoDestino != null)
                    {
                        _remitosDepositoDestino.CollectionChanged -= FixupRemitosDepositoDestino;
                    }
                    _remitosDepositoDestino = value;
                    if (_remitosDepositoDestino != null)
                    {
                        _remitosDepositoDestino.CollectionChanged += FixupRemitosDepositoDestino;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("RemitosDepositoDestino");
                }
            }
        }
        private TrackableCollection<Remito> _remitosDepositoDestino;

        /// <summary>
        /// Remito items linked back through DepositoOrigen. It pairs with RemitosDepositoDestino,
        /// which uses the other end of Remito.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> RemitosDepositoOrigen
        {
            get
            {
                if (_remitosDepositoOrigen == null)
                {
                    _remitosDepositoOrigen = new TrackableCollection<Remito>();
                    _remitosDepositoOrigen.CollectionChanged += FixupRemitosDepositoOrigen;
                }
                return _remitosDepositoOrigen;
            }
            set
            {
                if (!ReferenceEquals(_remitosDepositoOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosDepositoOrigen != null)
                    {
                        _remitosDepositoOrigen.CollectionChanged -= FixupRemitosDepositoOrigen;
                    }
                    _remitosDepositoOrigen = value;
                    if (_remitosDepositoOrigen != null)
                    {
                        _remitosDepositoOrigen.CollectionChanged += FixupRemitosDepositoOrigen;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("RemitosDepositoOrigen");
                }
            }
        }
        private TrackableCollection<Remito> _remitosDepositoOrigen;

        /// <summary>
        /// StockSucursalLimite items linked back through Deposito. The odd property name is also
        /// the key used for tracker records.
        /// </summary>
        [DataMember]
        public TrackableCollection<StockSucursalLimite> STOCK_SUCURSAL_LIMITE
        {
            get
            {
                if (_sTOCK_SUCURSAL_LIMITE == null)
                {
                    _sTOCK_SUCURSAL_LIMITE = new TrackableCollection<StockSucursalLimite>();
                    _sTOCK_SUCURSAL_LIMITE.CollectionChanged += FixupSTOCK_SUCURSAL_LIMITE;
                }
                return _sTOCK_SUCURSAL_LIMITE;
            }
            set
            {
                if (!ReferenceEquals(_sTOCK_SUCURSAL_LIMITE, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sTOCK_SUCURSAL_LIMITE != null)
                    {
                        _sTOCK_SUCURSAL_LIMITE.CollectionChanged -= FixupSTOCK_SUCURSAL_LIMITE;
                    }
                    _sTOCK_SUCURSAL_LIMITE = value;
                    if (_sTOCK_SUCURSAL_LIMITE != null)
                    {
                        _sTOCK_SUCURSAL_LIMITE.CollectionChanged += FixupSTOCK_SUCURSAL_LIMITE;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("STOCK_SUCURSAL_LIMITE");
                }
            }
        }
        private TrackableCollection<StockSucursalLimite> _sTOCK_SUCURSAL_LIMITE;

        /// <summary>
        /// StockCierre items linked back through Deposito.
        /// </summary>
        [DataMember]
        public TrackableCollection<StockCierre> StocksCierres
        {
            get
            {
                if (_stocksCierres == null)
                {
                    _stocksCierres = new TrackableCollection<StockCierre>();
                    _stocksCierres.CollectionChanged += FixupStocksCierres;
                }
                return _stocksCierres;
            }
            set
            {
                if (!ReferenceEquals(_stocksCierres, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_stocksCierres != null)
                    {
                        _stocksCierres.CollectionChanged -= FixupStocksCierres;
                    }
                    _stocksCierres = value;
                    if (_stocksCierres != null)
                    {
                        _stocksCierres.CollectionChanged += FixupStocksCierres;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("StocksCierres");
                }
            }
        }
        private TrackableCollection<StockCierre> _stocksCierres;

        /// <summary>
        /// DepositoUbicacion items linked back through DepositoUbicacion.Deposito. This is distinct
        /// from UbicacionDefault, which uses DepositosUbicacionDefaults.
        /// </summary>
        [DataMember]
        public TrackableCollection<DepositoUbicacion> Ubicaciones
        {
            get
            {
                if (_ubicaciones == null)
                {
                    _ubicaciones = new TrackableCollection<DepositoUbicacion>();
                    _ubicaciones.CollectionChanged += FixupUbicaciones;
                }
                return _ubicaciones;
            }
            set
            {
                if (!ReferenceEquals(_ubicaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ubicaciones != null)
                    {
                        _ubicaciones.CollectionChanged -= FixupUbicaciones;
                    }
                    _ubicaciones = value;
                    if (_ubicaciones != null)
                    {
                        _ubicaciones.CollectionChanged += FixupUbicaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Ubicaciones");
                }
            }
        }
        private TrackableCollection<DepositoUbicacion> _ubicaciones;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Called by every scalar setter after the field changes.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified. Added stays Added, so a new row is still inserted, and
            // Deleted stays Deleted. The state is set even when ChangeTrackingEnabled is off.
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
        /// Raises PropertyChanged for reference and collection properties without touching tracker
        /// state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation, so listeners subscribe through an
        /// INotifyPropertyChanged reference. The handlers are kept in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Not a DataMember, so subscribers do not travel with the serialized entity.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Serialized with the entity, so tracker state and recorded values cross the wire. Every
        /// setter reads it, so the first write creates one.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // A lazily created tracker is hooked to HandleObjectStateChanging at once, so
                    // a move to Deleted always clears navigation properties.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker before taking the new one keeps a replaced tracker
                // from still driving this entity's delete handling.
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
        /// Runs when this entity's own tracker changes state.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters here. Clearing the navigation properties detaches
            // the entity from every related object and collection before it is removed.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging handler shape for another entity's tracker. When that entity
        /// moves to Deleted, this one is marked deleted too, which in turn runs
        /// HandleObjectStateChanging here.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Raised before any member is read. From here on the key setters skip their reference
        /// checks and every Fixup method returns early.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Raised after every member is populated.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared first so later assignments run fixups again. The deserialized
            // graph is not fixed up retroactively.
            IsDeserializing = false;
            // A deserialized entity starts tracked, so the next change is recorded. While tracking
            // is on, a collection property can no longer be replaced unless ManualPropertySet is
            // set.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Runs on the move to Deleted. Each assignment goes through the normal setter and its
        /// fixup, not a raw field write.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Detaches from the old Sucursal's Depositos. IDSucursal keeps its value because
            // FixupSucursal does not reset the key when the reference becomes null.
            Sucursal = null;
            // Unlike Sucursal, this also sets IDDireccion to null, because FixupDireccion runs
            // with skipKeys false.
            Direccion = null;
            UbicacionDefault = null;
            // The collection getters are used, so a collection that was never read is created
            // empty and then cleared instead of throwing on null.
            Inventarios.Clear();
            Pasillos.Clear();
            PedidosDesdeMi.Clear();
            PedidosHaciaMi.Clear();
            PrestamosMercaderia.Clear();
            RemitosDepositoDestino.Clear();
            RemitosDepositoOrigen.Clear();
            STOCK_SUCURSAL_LIMITE.Clear();
            StocksCierres.Clear();
            Ubicaciones.Clear();
        }

        /// <summary>
        /// Keeps the Sucursal association consistent after the reference changes, then updates the
        /// tracker.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            // A graph being deserialized already carries both sides of the association, so nothing
            // is adjusted.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check means this entity is removed from the old collection only when it
            // is actually there.
            if (previousValue != null && previousValue.Depositos.Contains(this))
            {
                previousValue.Depositos.Remove(this);
            }

            // The Contains guard also keeps the add from duplicating this entity when the Sucursal
            // side has already placed it in Depositos.
            if (Sucursal != null)
            {
                if (!Sucursal.Depositos.Contains(this))
                {
                    Sucursal.Depositos.Add(this);
                }
                // Copies the key from the new reference. If it differs, the IDSucursal setter
                // records it and marks the entity Modified.
                IDSucursal = Sucursal.IDSucursal;
            }

            // Original-value bookkeeping runs only while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The == on object compares references. Example: Sucursal goes from A to B and A
                // is recorded. If it is later set back to A and the stored entry is A, the entry
                // is dropped because the reference is back to its original value.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                // Starts tracking on a newly linked Sucursal whose own tracking is off, so later
                // changes to it are recorded as well.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupSucursal for the Direccion association. When the reference becomes
        /// null and skipKeys is false, the nullable key is also reset.
        /// </summary>
        private void FixupDireccion(Direccion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Takes this entity out of the previous Direccion's Depositos only if it is there.
            if (previousValue != null && previousValue.Depositos.Contains(this))
            {
                previousValue.Depositos.Remove(this);
            }

            if (Direccion != null)
            {
                if (!Direccion.Depositos.Contains(this))
                {
                    Direccion.Depositos.Add(this);
                }
                // Copying the key runs the IDDireccion setter. Its mismatch check passes because
                // the key now equals Direccion.IDDireccion.
                IDDireccion = Direccion.IDDireccion;
            }
            else if (!skipKeys)
            {
                // Only a nullable key can be reset like this. With skipKeys true, IDDireccion
                // keeps its old value while the reference is null.
                IDDireccion = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Drops the recorded entry when Direccion is back to the instance stored as
                // original; otherwise records the previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion")
                    && (ChangeTracker.OriginalValues["Direccion"] == Direccion))
                {
                    ChangeTracker.OriginalValues.Remove("Direccion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                }
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Direccion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for UbicacionDefault, using the DepositosUbicacionDefaults collection of
        /// DepositoUbicacion as the inverse side.
        /// </summary>
        private void FixupUbicacionDefault(DepositoUbicacion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The inverse here is DepositosUbicacionDefaults, not the list that Ubicaciones items
            // belong to, so clearing the default does not remove the DepositoUbicacion from
            // Ubicaciones.
            if (previousValue != null && previousValue.DepositosUbicacionDefaults.Contains(this))
            {
                previousValue.DepositosUbicacionDefaults.Remove(this);
            }

            if (UbicacionDefault != null)
            {
                if (!UbicacionDefault.DepositosUbicacionDefaults.Contains(this))
                {
                    UbicacionDefault.DepositosUbicacionDefaults.Add(this);
                }
                // The key is copied from IDDepositoUbicacion on the related object.
                IDUbicacionDefault = UbicacionDefault.IDDepositoUbicacion;
            }
            else if (!skipKeys)
            {
                IDUbicacionDefault = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UbicacionDefault")
                    && (ChangeTracker.OriginalValues["UbicacionDefault"] == UbicacionDefault))
                {
                    ChangeTracker.OriginalValues.Remove("UbicacionDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UbicacionDefault", previousValue);
                }
                if (UbicacionDefault != null && !UbicacionDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    UbicacionDefault.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles every CollectionChanged on Inventarios, for both adds and removes.
        /// </summary>
        private void FixupInventarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // New items are processed before old ones. In a Replace, the incoming item is linked
            // before the outgoing item is detached.
            if (e.NewItems != null)
            {
                foreach (Inventario item in e.NewItems)
                {
                    // Points the item back at this Deposito, whatever it referenced before.
                    item.Deposito = this;
                    // Tracking of an added item starts only when this entity is tracked, and the
                    // addition is logged under the "Inventarios" key.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Inventarios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Inventario item in e.OldItems)
                {
                    // Clears the back-reference only if it still points here. An item that has
                    // already been moved to another Deposito keeps its new owner.
                    if (ReferenceEquals(item.Deposito, this))
                    {
                        item.Deposito = null;
                    }
                    // The removal is logged even when the item's back-reference has already been
                    // moved elsewhere.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Inventarios", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling as FixupInventarios, applied to Pasillos through
        /// DepositoPasillo.Deposito.
        /// </summary>
        private void FixupPasillos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DepositoPasillo item in e.NewItems)
                {
                    item.Deposito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Pasillos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (DepositoPasillo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Deposito, this))
                    {
                        item.Deposito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Pasillos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for PedidosDesdeMi, but the back-reference on Pedido is DepositoOrigen.
        /// </summary>
        private void FixupPedidosDesdeMi(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    // Setting DepositoOrigen only ties the item to this entity as its origin. Its
                    // DepositoDestino is left as it was.
                    item.DepositoOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PedidosDesdeMi", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoOrigen, this))
                    {
                        item.DepositoOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PedidosDesdeMi", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for PedidosHaciaMi through Pedido.DepositoDestino.
        /// </summary>
        private void FixupPedidosHaciaMi(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    item.DepositoDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PedidosHaciaMi", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    // The check is against DepositoDestino, so removing a Pedido here leaves its
                    // DepositoOrigen untouched.
                    if (ReferenceEquals(item.DepositoDestino, this))
                    {
                        item.DepositoDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PedidosHaciaMi", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for PrestamosMercaderia through PrestamoMercaderia.DepositoOrigen.
        /// </summary>
        private void FixupPrestamosMercaderia(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PrestamoMercaderia item in e.NewItems)
                {
                    item.DepositoOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PrestamosMercaderia", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PrestamoMercaderia item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoOrigen, this))
                    {
                        item.DepositoOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PrestamosMercaderia", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for RemitosDepositoDestino through Remito.DepositoDestino.
        /// </summary>
        private void FixupRemitosDepositoDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.DepositoDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosDepositoDestino", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoDestino, this))
                    {
                        item.DepositoDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosDepositoDestino", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for RemitosDepositoOrigen through Remito.DepositoOrigen.
        /// </summary>
        private void FixupRemitosDepositoOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.DepositoOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosDepositoOrigen", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoOrigen, this))
                    {
                        item.DepositoOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosDepositoOrigen", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for STOCK_SUCURSAL_LIMITE through StockSucursalLimite.Deposito. Tracker
        /// entries use the property name as it is.
        /// </summary>
        private void FixupSTOCK_SUCURSAL_LIMITE(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (StockSucursalLimite item in e.NewItems)
                {
                    item.Deposito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("STOCK_SUCURSAL_LIMITE", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (StockSucursalLimite item in e.OldItems)
                {
                    if (ReferenceEquals(item.Deposito, this))
                    {
                        item.Deposito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("STOCK_SUCURSAL_LIMITE", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for StocksCierres through StockCierre.Deposito.
        /// </summary>
        private void FixupStocksCierres(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (StockCierre item in e.NewItems)
                {
                    item.Deposito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("StocksCierres", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (StockCierre item in e.OldItems)
                {
                    if (ReferenceEquals(item.Deposito, this))
                    {
                        item.Deposito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("StocksCierres", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for Ubicaciones through DepositoUbicacion.Deposito. This is separate from
        /// UbicacionDefault and its DepositosUbicacionDefaults fixup.
        /// </summary>
        private void FixupUbicaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DepositoUbicacion item in e.NewItems)
                {
                    item.Deposito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Ubicaciones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (DepositoUbicacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Deposito, this))
                    {
                        item.Deposito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Ubicaciones", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Normalizes and checks Nombre. It throws instead of returning a result, so callers treat
        /// a normal return as success.
        /// </summary>
        public void Validate()
        {
            // The result goes back through the Nombre setter. If normalization changes the text,
            // the old value is recorded and the entity is marked Modified.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            // A null or empty Nombre after normalization raises InvalidPropertyValueException
            // naming this entity and the "Nombre" property.
            if (string.IsNullOrEmpty(Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// Builds a new empty list on every call, so no unique constraints are declared for
        /// Deposito.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Uses the key once it is positive and falls back to the object's default hash while ID is
        /// 0 or less. The hash therefore changes when IDDeposito goes from 0 to a positive value.
        /// </summary>
        public override int GetHashCode()
        {
            // The cast keeps the low 32 bits in the default unchecked context. Example: ID 5
            // hashes to 5, and ID 4294967301 (2^32 + 5) also hashes to 5.
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is left entirely to IsEntityEqual. This override and GetHashCode are meant to
        /// agree for entities with the same key.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Shows the entity by Nombre, which can be null until Validate has run.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
    }
}
