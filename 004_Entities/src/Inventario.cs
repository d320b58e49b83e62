/*
 * Represents an inventory record as a self-tracking entity that can be serialized by data
 * contract. Each scalar setter records the previous value in its ObjectChangeTracker and raises
 * PropertyChanged, and OnPropertyChanged moves any state other than Added or Deleted to Modified.
 * Setting a reference such as Deposito runs a fixup method that keeps the other end's Inventarios
 * collection and the matching foreign-key ID in step. Changing a foreign-key ID drops a loaded
 * reference whose key no longer matches. The SKUs collection is wired to FixupSKUs, so adding or
 * removing items sets their back-reference. Fixups are skipped while IsDeserializing is true, and
 * tracking is switched on when deserialization ends.
 */
namespace MileLio.Entities
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.Specialized;
    using System.Collections.Generic;
    
    /// <summary>
    /// The KnownType list lets the data contract serializer accept the related entity types
    /// reachable through the navigation properties. IsReference=true preserves object identity, so
    /// the cycle between this entity and a related entity's Inventarios collection is written once
    /// rather than recursing.
    /// </summary>
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(InventarioSKU))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(DepositoUbicacion))]
    public class Inventario : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
    
        /// <summary>
        /// Read-only alias of the key IDInventario for code that works through the generic entity
        /// interfaces. The empty private setter discards any assigned value, including one read
        /// during deserialization.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDInventario; }
            private set { }
        }
    
    
        /// <summary>
        /// Gives the key property's name without an instance; it returns the same text as
        /// IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDInventario"; }
        }
    
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDInventario"; }
            private set { }
        }
    
    
        /// <summary>
        /// Both this and HasOnePropertyID report true, because the key is the single IDInventario
        /// property.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
    
    
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
    
        [DataMember]
        public long IDInventario
        {
            get
            {
                return _iDInventario;
            }
            set
            {
                // Assigning the current value is a no-op, so it never throws even on a tracked
                // entity.
                if (_iDInventario != value)
                {
                    // Key changes are refused once tracking is on, unless the entity is still
                    // Added. For example, a tracked Unchanged entity with key 7 throws when given
                    // 8, while an Added one accepts it. Unlike the other properties, the old key
                    // is not recorded as an original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDInventario' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDInventario = value;
                    OnPropertyChanged("IDInventario");
                }
            }
        }
        private long _iDInventario;
    
    
        [DataMember]
        public int tEstado
        {
            get
            {
                return _tEstado;
            }
            // The setter is internal, so code outside this assembly changes the state through
            // EstadoInventario, which casts to and from this int.
            internal set
            {
                if (_tEstado != value)
                {
                    // The original value is recorded before the field changes so the tracker
                    // receives the old value. Notification comes after, so listeners read the new
                    // one.
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        private int _tEstado;
    
        [DataMember]
        public System.DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                if (_fechaInicio != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaInicio", _fechaInicio);
                    _fechaInicio = value;
                    OnPropertyChanged("FechaInicio");
                }
            }
        }
        private System.DateTime _fechaInicio;
    
        [DataMember]
        public Nullable<System.DateTime> FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                // Nullable comparison treats null and a date as different, so clearing FechaFin
                // from a date is recorded and marks the entity Modified.
                if (_fechaFin != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaFin", _fechaFin);
                    _fechaFin = value;
                    OnPropertyChanged("FechaFin");
                }
            }
        }
        private Nullable<System.DateTime> _fechaFin;
    
        [DataMember]
        public long IDUsuarioResponsable
        {
            get
            {
                return _iDUsuarioResponsable;
            }
            set
            {
                if (_iDUsuarioResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioResponsable", _iDUsuarioResponsable);
                    // This check is skipped during deserialization, so a key read from the stream
                    // cannot null a reference that was also read from the stream.
                    if (!IsDeserializing)
                    {
                        // If the loaded user has a different IDUsuario, the reference is dropped
                        // so key and reference do not disagree. For example, a user with IDUsuario
                        // 3 and a new value 5 sets UsuarioResponsable to null. Its fixup then
                        // leaves the key alone, because FixupUsuarioResponsable copies a key only
                        // from a non-null reference.
                        if (UsuarioResponsable != null && UsuarioResponsable.IDUsuario != value)
                        {
                            UsuarioResponsable = null;
                        }
                    }
                    _iDUsuarioResponsable = value;
                    OnPropertyChanged("IDUsuarioResponsable");
                }
            }
        }
        private long _iDUsuarioResponsable;
    
        [DataMember]
        public Nullable<long> IDUnidadGestion
        {
            get
            {
                return _iDUnidadGestion;
            }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    if (!IsDeserializing)
                    {
                        // Dropping the reference re-enters this setter. Suppose UnidadGestion has
                        // ID 3 and the new value is 5. Setting UnidadGestion to null runs
                        // FixupUnidadGestion, which sets IDUnidadGestion to null through this
                        // setter, recording and notifying. Control then returns here and stores 5.
                        // The key passes through null on the way, and listeners see two
                        // notifications.
                        if (UnidadGestion != null && UnidadGestion.IDUnidadGestion != value)
                        {
                            UnidadGestion = null;
                        }
                    }
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }
        private Nullable<long> _iDUnidadGestion;
    
        [DataMember]
        public Nullable<long> IDDeposito
        {
            get
            {
                return _iDDeposito;
            }
            set
            {
                if (_iDDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    if (!IsDeserializing)
                    {
                        // This is the same re-entrant pattern as IDUnidadGestion: clearing
                        // Deposito nulls IDDeposito through FixupDeposito before the new value is
                        // stored.
                        if (Deposito != null && Deposito.IDDeposito != value)
                        {
                            Deposito = null;
                        }
                    }
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }
        private Nullable<long> _iDDeposito;
    
        [DataMember]
        public Nullable<long> IDDepositoUbicacion
        {
            get
            {
                return _iDDepositoUbicacion;
            }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoUbicacion", _iDDepositoUbicacion);
                    if (!IsDeserializing)
                    {
                        // The same pattern applies here, with DepositoUbicacion and its fixup
                        // nulling IDDepositoUbicacion before the new value is stored.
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
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion are plain tracked
        /// values. Nothing in this class assigns them.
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
        public System.DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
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
            get
            {
                return _usrModificacion;
            }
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1 to Dato6 share the record-then-notify setter. With nullable doubles, null and 0
        /// compare unequal, so switching between them is tracked.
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // The comparison is by array reference. A new array with the same bytes is still
                // recorded and marks the entity Modified, while editing bytes inside the current
                // array raises nothing.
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
        public string Filtros
        {
            get
            {
                return _filtros;
            }
            set
            {
                if (_filtros != value)
                {
                    ChangeTracker.RecordOriginalValue("Filtros", _filtros);
                    _filtros = value;
                    OnPropertyChanged("Filtros");
                }
            }
        }
        private string _filtros;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Deposito Deposito
        {
            get
            {
                return _deposito;
            }
            set
            {
                // Reference equality is used, so assigning the same instance again skips fixup and
                // notification.
                if (!ReferenceEquals(_deposito, value))
                {
                    // When ManualPropertySet is on, only the field is stored: previousValue stays
                    // null, and no fixup, key copy or notification happens.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _deposito;
                    _deposito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners already see
                        // Deposito.Inventarios and IDDeposito updated.
                        FixupDeposito(previousValue);
                        OnNavigationPropertyChanged("Deposito");
                    }
                }
            }
        }
        private Deposito _deposito;
    
        [DataMember]
        public DepositoUbicacion DepositoUbicacion
        {
            get
            {
                return _depositoUbicacion;
            }
            set
            {
                // This follows the same flow as Deposito, with FixupDepositoUbicacion keeping
                // IDDepositoUbicacion and the location's Inventarios in step.
                if (!ReferenceEquals(_depositoUbicacion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _depositoUbicacion;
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
    
        [DataMember]
        public TrackableCollection<InventarioSKU> SKUs
        {
            get
            {
                // The collection is created on first read and subscribed to FixupSKUs. Reading
                // SKUs therefore never returns null, and every collection held here stays wired to
                // the fixup.
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<InventarioSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // Replacing the collection is allowed only while tracking is off or during a
                    // manual set. For example, assigning even an empty collection to a tracked
                    // entity outside a manual set throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The handler moves from the old collection to the new one. Items already
                    // inside the assigned collection are not passed through FixupSKUs, because
                    // only later CollectionChanged events reach it.
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                    }
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("SKUs");
                    }
                }
            }
        }
        private TrackableCollection<InventarioSKU> _sKUs;
    
        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get
            {
                return _unidadGestion;
            }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _unidadGestion;
                    _unidadGestion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadGestion(previousValue);
                        OnNavigationPropertyChanged("UnidadGestion");
                    }
                }
            }
        }
        private UnidadGestion _unidadGestion;
    
        [DataMember]
        public Usuario UsuarioResponsable
        {
            get
            {
                return _usuarioResponsable;
            }
            set
            {
                if (!ReferenceEquals(_usuarioResponsable, value))
                {
                    // Unlike the other references, the fixup here updates no collection on
                    // Usuario. It also never clears IDUsuarioResponsable when the reference
                    // becomes null.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioResponsable;
                    _usuarioResponsable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioResponsable(previousValue);
                        OnNavigationPropertyChanged("UsuarioResponsable");
                    }
                }
            }
        }
        private Usuario _usuarioResponsable;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change marks the entity Modified unless it is Added or Deleted, so a new
            // entity stays Added and a deleted one stays Deleted. Only the state is checked, not
            // ChangeTrackingEnabled, so this runs even while tracking is off.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;        
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Navigation changes only notify and leave State alone. A fixup that assigns a
            // different foreign-key value still marks the entity Modified through that key's
            // setter.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }    
        }
    
        /// <summary>
        /// The explicit implementation keeps the event off the class's public members, so
        /// subscribers must go through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // A tracker is created on demand, so ChangeTracker never returns null. Assigning
                // null leaves none until the next read creates a fresh one.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the old tracker before subscribing to the new one keeps
                // HandleObjectStateChanging attached to exactly the current tracker.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When this entity becomes Deleted, its references are cleared and SKUs is emptied.
            // Through the fixups, this removes the entity from related Inventarios collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted is acted on; other state changes of the principal are
            // ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// This is true only between the OnDeserializing and OnDeserialized callbacks. While it is
        /// set, fixups return early and the ID setters keep their references.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on after every deserialization, whether or not the sender was
            // tracking.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup
    
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter, so unless ManualPropertySet is on, the
            // fixups set IDDeposito, IDDepositoUbicacion and IDUnidadGestion to null.
            // IDUsuarioResponsable keeps its value because its fixup never clears it.
            Deposito = null;
            DepositoUbicacion = null;
            SKUs.Clear();
            UnidadGestion = null;
            UsuarioResponsable = null;
        }
    
        private void FixupDeposito(Deposito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks make the move idempotent: this entity leaves the old Deposito's
            // collection once and joins the new one once, with no duplicates on repeated calls.
            if (previousValue != null && previousValue.Inventarios.Contains(this))
            {
                previousValue.Inventarios.Remove(this);
            }
    
            if (Deposito != null)
            {
                if (!Deposito.Inventarios.Contains(this))
                {
                    Deposito.Inventarios.Add(this);
                }
                // Copying the key calls the IDDeposito setter. Because Deposito.IDDeposito equals
                // the new value, that setter does not clear Deposito again.
                IDDeposito = Deposito.IDDeposito;
            }
            else if (!skipKeys)
            {
                // This is reached only when skipKeys is false, the default that every call in this
                // class uses, so a null reference also nulls the foreign key.
                IDDeposito = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to its recorded original, the entry is removed instead
                // of overwritten. For example, going from A to B records A. Going back from B to A
                // finds A equal to the current value and drops the entry, rather than recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("Deposito")
                    && ChangeTracker.OriginalValues["Deposito"] == Deposito)
                {
                    ChangeTracker.OriginalValues.Remove("Deposito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Deposito", previousValue);
                }
                // A newly attached Deposito is started tracking so its own changes are recorded
                // along with this entity's.
                if (Deposito != null && !Deposito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Deposito.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// The steps match FixupDeposito, applied to DepositoUbicacion, its Inventarios collection
        /// and IDDepositoUbicacion.
        /// </summary>
        private void FixupDepositoUbicacion(DepositoUbicacion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Inventarios.Contains(this))
            {
                previousValue.Inventarios.Remove(this);
            }
    
            if (DepositoUbicacion != null)
            {
                if (!DepositoUbicacion.Inventarios.Contains(this))
                {
                    DepositoUbicacion.Inventarios.Add(this);
                }
                IDDepositoUbicacion = DepositoUbicacion.IDDepositoUbicacion;
            }
            else if (!skipKeys)
            {
                IDDepositoUbicacion = null;
            }
    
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
                if (DepositoUbicacion != null && !DepositoUbicacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoUbicacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// The steps match FixupDeposito, applied to UnidadGestion, its Inventarios collection and
        /// IDUnidadGestion.
        /// </summary>
        private void FixupUnidadGestion(UnidadGestion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Inventarios.Contains(this))
            {
                previousValue.Inventarios.Remove(this);
            }
    
            if (UnidadGestion != null)
            {
                if (!UnidadGestion.Inventarios.Contains(this))
                {
                    UnidadGestion.Inventarios.Add(this);
                }
                IDUnidadGestion = UnidadGestion.IDUnidadGestion;
            }
            else if (!skipKeys)
            {
                IDUnidadGestion = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion")
                    && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                {
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                }
                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadGestion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// There is no collection to update and no skipKeys parameter. A null reference leaves
        /// IDUsuarioResponsable unchanged, which lets Validate pass on the key alone.
        /// </summary>
        private void FixupUsuarioResponsable(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (UsuarioResponsable != null)
            {
                // IDUsuario equals the value being assigned, so the IDUsuarioResponsable setter
                // keeps UsuarioResponsable instead of clearing it.
                IDUsuarioResponsable = UsuarioResponsable.IDUsuario;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioResponsable")
                    && ChangeTracker.OriginalValues["UsuarioResponsable"] == UsuarioResponsable)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioResponsable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioResponsable", previousValue);
                }
                if (UsuarioResponsable != null && !UsuarioResponsable.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioResponsable.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// This runs for each change of the collection currently held in SKUs, and does nothing
        /// during deserialization.
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (InventarioSKU item in e.NewItems)
                {
                    // Each added item is pointed back at this inventory. While tracking is on, the
                    // item is also started tracking if needed and recorded as an addition.
                    item.Inventario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (InventarioSKU item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another Inventario keeps its new owner.
                    if (ReferenceEquals(item.Inventario, this))
                    {
                        item.Inventario = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded only while tracking is on, whichever owner the
                        // item now has.
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive ID is its own hash, so 42 gives 42. With ID 0 or less, the default object
            // hash is used, so the hash changes once a positive key is set.
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
        /// <summary>
        /// This is a typed view over tEstado. The cast does not check that the stored int is a
        /// defined member, and setting it goes through tEstado, so tracking and notification still
        /// happen.
        /// </summary>
        public MileLio.Commons.Utils.EstadoInventario EstadoInventario
        {
            get
            {
                return (MileLio.Commons.Utils.EstadoInventario)this.tEstado;
            }
            set
            {
                this.tEstado = (int)value;
            }
        }
        public void Validate()
        {
            // Validation passes if either the key or a loaded reference is present. For example,
            // key 0 with no UsuarioResponsable throws, and key 0 with a user attached passes.
            if (this.IDUsuarioResponsable == 0 && this.UsuarioResponsable == null)
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "UsuarioResponsable");
        }
        public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            // This returns null rather than an empty list, so callers must handle null.
            return null;
        }
        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while GetHashCode above is defined
            // separately by ID, so the two must agree whenever either is changed.
            return this.IsEntityEqual(o);
        }
    }
}
