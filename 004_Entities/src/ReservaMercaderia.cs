/*
 * Defines a tracked entity that holds scalar values, foreign keys and links to related Cliente,
 * Remito, Sucursal and ReservaMercaderiaSKU objects, and keeps both sides of each relationship and
 * its own ObjectChangeTracker in step. Setting a scalar records its original value and, through
 * OnPropertyChanged, can move the tracker to Modified. Setting a foreign key drops a loaded
 * reference whose key no longer matches. Setting a reference runs a Fixup method that moves this
 * object between the related objects' collections, copies the key, records the original reference
 * and starts tracking on the new object. Items added to or removed from SKUs pass through
 * FixupSKUs, which sets their back-reference and wires them to this object's state changes; during
 * data-contract deserialization IsDeserializing suppresses this relationship fixup, and tracking
 * is switched on once deserialization ends.
 */
using System;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(ReservaMercaderiaSKU))]
    [KnownType(typeof(Sucursal))]
    public partial class ReservaMercaderia : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        /// <summary>
        /// Backs both ID and IDReservaMercaderia; only the IDReservaMercaderia setter writes it.
        /// </summary>
        private long _iDReservaMercaderia;
        private global::System.DateTime _fecha;
        private string _comentarios;
        private bool _vigente;
        private Nullable<long> _iDCliente;
        private long _iDSucursalDestino;
        private Nullable<long> _iDSucursalOrigen;
        private Nullable<long> _iDRemito;
        private long _usrCreacion;
        private global::System.DateTime _fechaCreacion;
        private Nullable<long> _usrModificacion;
        private Nullable<global::System.DateTime> _fechaModificacion;
        private Nullable<double> _dato1;
        private Nullable<double> _dato2;
        private Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        private Cliente _cliente;
        private Remito _remito;
        /// <summary>
        /// Created on first read of SKUs, so the getter never returns null; if the setter stores
        /// null, the next read creates a fresh empty collection.
        /// </summary>
        private TrackableCollection<ReservaMercaderiaSKU> _sKUs;
        private Sucursal _sucursalDestino;
        private Sucursal _sucursalOrigen;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return this._iDReservaMercaderia;
            }
            // The setter discards its value, so a serializer writing ID changes nothing and the
            // key comes only from the IDReservaMercaderia member.
            private set { }
        }
        /// <summary>
        /// The key's property name is held as a string literal here and in IDPropertyName, so
        /// renaming IDReservaMercaderia means updating both literals.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDReservaMercaderia";
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IDPropertyName
        {
            get
            {
                return "IDReservaMercaderia";
            }
            private set { }
        }
        /// <summary>
        /// Reports a single-property key, IDReservaMercaderia; the instance HasOnePropertyID
        /// returns the same constant.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IDReservaMercaderia
        {
            get
            {
                return _iDReservaMercaderia;
            }
            set
            {
                if (_iDReservaMercaderia != value)
                {
                    // Key guard: with tracking on, the key may change only while the state is
                    // Added. An entity loaded as Unchanged with key 10 throws when assigned 11,
                    // while an Added entity can take any key. Assigning the current value never
                    // reaches this check because of the outer comparison.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IDReservaMercaderia' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDReservaMercaderia = value;
                    // For an Added entity the state stays Added; only notification happens.
                    OnPropertyChanged("IDReservaMercaderia");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                if (_fecha != value)
                {
                    // Must run before the assignment so the old value, not the new one, is handed
                    // to the tracker.
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    // Marks the entity Modified unless it is Added or Deleted, then raises
                    // PropertyChanged.
                    OnPropertyChanged("Fecha");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Comentarios
        {
            get
            {
                return _comentarios;
            }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Vigente
        {
            get
            {
                return _vigente;
            }
            set
            {
                if (_vigente != value)
                {
                    ChangeTracker.RecordOriginalValue("Vigente", _vigente);
                    _vigente = value;
                    OnPropertyChanged("Vigente");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> IDCliente
        {
            get
            {
                return _iDCliente;
            }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    // Skipped while deserializing, so an incoming key is stored without discarding
                    // a reference that may have arrived before it.
                    if (!IsDeserializing)
                    {
                        // Example: IDCliente is 5 and Cliente has IDCliente 5; assigning 7 finds 5
                        // != 7 and sets Cliente to null, which runs FixupCliente and removes this
                        // object from that Cliente's ReservasMercaderia.
                        if (Cliente != null && Cliente.IDCliente != value)
                        {
                            Cliente = null;
                        }
                    }
                    // Assigned after the reference is cleared because FixupCliente, seeing Cliente
                    // null, sets IDCliente to null through this same setter; this line then
                    // overwrites that null with the requested value, 7 in the example above.
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IDSucursalDestino
        {
            get
            {
                return _iDSucursalDestino;
            }
            set
            {
                if (_iDSucursalDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                    if (!IsDeserializing)
                    {
                        // Clearing SucursalDestino here does not reset this key, because
                        // FixupSucursalDestino leaves IDSucursalDestino unchanged when the
                        // reference becomes null.
                        if (SucursalDestino != null && SucursalDestino.IDSucursal != value)
                        {
                            SucursalDestino = null;
                        }
                    }
                    _iDSucursalDestino = value;
                    OnPropertyChanged("IDSucursalDestino");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> IDSucursalOrigen
        {
            get
            {
                return _iDSucursalOrigen;
            }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    if (!IsDeserializing)
                    {
                        // Same pattern as IDCliente: the recursive IDSucursalOrigen = null from
                        // FixupSucursalOrigen is overwritten by the assignment below.
                        if (SucursalOrigen != null && SucursalOrigen.IDSucursal != value)
                        {
                            SucursalOrigen = null;
                        }
                    }
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> IDRemito
        {
            get
            {
                return _iDRemito;
            }
            set
            {
                if (_iDRemito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemito", _iDRemito);
                    if (!IsDeserializing)
                    {
                        // Compared with Remito.IDDocumento, which is also the value FixupRemito
                        // copies into IDRemito.
                        if (Remito != null && Remito.IDDocumento != value)
                        {
                            Remito = null;
                        }
                    }
                    _iDRemito = value;
                    OnPropertyChanged("IDRemito");
                }
            }
        }
        /// <summary>
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion are plain tracked
        /// values; nothing in this class fills them in.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime FechaCreacion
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> FechaModificacion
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
        /// <summary>
        /// Dato1 to Dato6 follow the same record-then-notify pattern with no relationship side
        /// effects.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // Lifted comparison on Nullable<double>: null to null counts as unchanged, null to
                // a number or a number to null counts as a change.
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Compares array references, not contents: assigning a new array with the same
                // bytes still records an original value and marks the entity Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cliente Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                // Reference equality, so assigning a distinct Cliente instance with the same data
                // still counts as a change.
                if (!ReferenceEquals(_cliente, value))
                {
                    // With ManualPropertySet on, the value is stored bare, with no fixup, no
                    // original value and no notification; otherwise the old reference is kept so
                    // FixupCliente can detach this object from it.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCliente(previousValue);
                        // Navigation changes only notify; any state change to Modified comes from
                        // the IDCliente setter that FixupCliente may call.
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Remito Remito
        {
            get
            {
                return _remito;
            }
            set
            {
                if (!ReferenceEquals(_remito, value))
                {
                    // Same pattern as Cliente: the old Remito is kept only when fixup will run.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _remito;
                    _remito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRemito(previousValue);
                        OnNavigationPropertyChanged("Remito");
                    }
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<ReservaMercaderiaSKU> SKUs
        {
            get
            {
                // Lazy creation also subscribes FixupSKUs, so every later Add or Remove keeps
                // items linked back to this object.
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<ReservaMercaderiaSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // The collection object may be swapped only when tracking is off or
                    // ManualPropertySet is on; with tracking on, callers must add and remove items
                    // instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_sKUs != null)
                    {
                        // Unhooks the outgoing collection and its items so a later delete of this
                        // object no longer cascades to them.
                        _sKUs.CollectionChanged -= FixupSKUs;
                        foreach (var existingItem in _sKUs)
                        {
                           ChangeTracker.ObjectStateChanging -= existingItem.HandleCascadeDelete;
                        }
                    }
                    // Swapping rewires cascade delete for the items in the new collection but does
                    // not run FixupSKUs for them, so their back-reference and the tracker's
                    // collection records are left untouched.
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                        foreach (var item in _sKUs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Unlike the reference setters, the SKUs setter runs no fixup, so
                    // ManualPropertySet here only suppresses the notification.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Sucursal SucursalDestino
        {
            get
            {
                return _sucursalDestino;
            }
            set
            {
                if (!ReferenceEquals(_sucursalDestino, value))
                {
                    // Same pattern as Cliente; FixupSucursalDestino detaches this object from the
                    // old Sucursal's ReservasMercaderiaDestino.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalDestino;
                    _sucursalDestino = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalDestino(previousValue);
                        OnNavigationPropertyChanged("SucursalDestino");
                    }
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Sucursal SucursalOrigen
        {
            get
            {
                return _sucursalOrigen;
            }
            set
            {
                if (!ReferenceEquals(_sucursalOrigen, value))
                {
                    // Same pattern as Cliente; the old Sucursal is detached from its
                    // ReservasMercaderiaOrigen.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalOrigen;
                    _sucursalOrigen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalOrigen(previousValue);
                        OnNavigationPropertyChanged("SucursalOrigen");
                    }
                }
            }
        }

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified and Modified stays Modified; Added and Deleted are kept
            // as they are.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged only, leaving the tracker state untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation: subscribers must reach this event through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        /// <summary>
        /// Backing delegate raised by both notification methods, each of which first checks it for
        /// null.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
    
    #region ChangeTracking
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation also subscribes HandleObjectStateChanging, so a move to Deleted
                // clears relationships even when no tracker was assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the handler from the old tracker to the new one so only the current
                // tracker's events reach this object; assigning null makes the next read create a
                // fresh tracker.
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
            // When the tracker reports a move to Deleted, all relationships are cut via
            // ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Meant to be subscribed to another object's tracker; when that tracker reports Deleted,
        /// this object is marked deleted too. FixupSKUs wires each item's handler of this kind to
        /// this object's tracker.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
    #region Deserialization Methods
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; Fixup methods and
        /// foreign-key setters check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// This method is called when the object starts being deserialized.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Set before any member is read, so reference and key setters store incoming values
            // without fixup.
            IsDeserializing = true;
        }
        
        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Tracking is switched on only after all members are in place; reading ChangeTracker
            // here creates a new tracker if none was deserialized.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region NavigationProperty Helpers
        /// <summary>
        /// This method is used to detach all connected graphs when an object is detached from a context.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment runs its Fixup method, which removes this object from the
            // related object's collection and sets the nullable keys to null; IDSucursalDestino
            // keeps its value.
            this.Cliente = null;
            this.Remito = null;
            // Reading SKUs creates an empty collection if none exists, so Clear is never called on
            // null; item unlinking happens in FixupSKUs for whatever the collection reports as old
            // items.
            this.SKUs.Clear();
            this.SucursalDestino = null;
            this.SucursalOrigen = null;
        
        }
        
        #endregion

    #region NavigationFixupHelpers
        /// <summary>
        /// Keeps the Cliente link consistent on both sides after the reference changes; skipKeys
        /// true leaves IDCliente alone when Cliente becomes null.
        /// </summary>
        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // Detaches this object from the previous Cliente's collection so it is listed under
            // one Cliente at most.
            if (previousValue != null && previousValue.ReservasMercaderia.Contains(this))
            {
                previousValue.ReservasMercaderia.Remove(this);
            }
            
            if (Cliente != null)
            {
                // The Contains check stops a repeated call from adding this object twice.
                if (!Cliente.ReservasMercaderia.Contains(this))
                {
                    Cliente.ReservasMercaderia.Add(this);
                }
                
                    // Copies the key only when it differs, so the IDCliente setter's mismatch
                    // check sees equal keys and does not clear the reference just assigned.
                    if (IDCliente != Cliente.IDCliente)
                    {
                        IDCliente = Cliente.IDCliente;
                    }
            }
            else if (!skipKeys)
            {
                // Reached when Cliente was set to null; the nullable key follows it.
                IDCliente = null;
            }
            
                
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original removes the entry, so the link no longer
                // counts as changed. Example: A is replaced by B and A is recorded; B is then
                // replaced by A, A is found recorded and the entry is dropped.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Cliente"], Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }

                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    // The newly linked object starts tracking, so its own later changes are
                    // recorded too.
                    Cliente.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupCliente for the Remito link, with IDRemito taken from
        /// Remito.IDDocumento.
        /// </summary>
        private void FixupRemito(Remito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.ReservasMercaderia.Contains(this))
            {
                previousValue.ReservasMercaderia.Remove(this);
            }
            
            if (Remito != null)
            {
                if (!Remito.ReservasMercaderia.Contains(this))
                {
                    Remito.ReservasMercaderia.Add(this);
                }
                
                    if (IDRemito != Remito.IDDocumento)
                    {
                        IDRemito = Remito.IDDocumento;
                    }
            }
            else if (!skipKeys)
            {
                IDRemito = null;
            }
            
                
            // Same original-value bookkeeping as for Cliente, keyed by "Remito".
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Remito")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Remito"], Remito))
                {
                    ChangeTracker.OriginalValues.Remove("Remito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Remito", previousValue);
                }

                if (Remito != null && !Remito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Remito.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupCliente, except that there is no skipKeys parameter and the
        /// non-nullable IDSucursalDestino is never cleared.
        /// </summary>
        private void FixupSucursalDestino(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.ReservasMercaderiaDestino.Contains(this))
            {
                previousValue.ReservasMercaderiaDestino.Remove(this);
            }
            
            if (SucursalDestino != null)
            {
                if (!SucursalDestino.ReservasMercaderiaDestino.Contains(this))
                {
                    SucursalDestino.ReservasMercaderiaDestino.Add(this);
                }
                
                // Assigned without a comparison; the IDSucursalDestino setter returns early when
                // the value is equal, so nothing is recorded in that case.
                IDSucursalDestino = SucursalDestino.IDSucursal;
            }
            
                
            // Original-value bookkeeping still records the reference change even though the key
            // was not cleared.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDestino")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SucursalDestino"], SucursalDestino))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalDestino", previousValue);
                }

                if (SucursalDestino != null && !SucursalDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalDestino.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupCliente for the SucursalOrigen link and its ReservasMercaderiaOrigen
        /// collection.
        /// </summary>
        private void FixupSucursalOrigen(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.ReservasMercaderiaOrigen.Contains(this))
            {
                previousValue.ReservasMercaderiaOrigen.Remove(this);
            }
            
            if (SucursalOrigen != null)
            {
                if (!SucursalOrigen.ReservasMercaderiaOrigen.Contains(this))
                {
                    SucursalOrigen.ReservasMercaderiaOrigen.Add(this);
                }
                
                    if (IDSucursalOrigen != SucursalOrigen.IDSucursal)
                    {
                        IDSucursalOrigen = SucursalOrigen.IDSucursal;
                    }
            }
            else if (!skipKeys)
            {
                // Nullable key, so unlike SucursalDestino it follows the reference to null.
                IDSucursalOrigen = null;
            }
            
                
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalOrigen")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SucursalOrigen"], SucursalOrigen))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalOrigen", previousValue);
                }

                if (SucursalOrigen != null && !SucursalOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalOrigen.StartTracking();
                }
            }
        }
        /// <summary>
        /// Runs on every CollectionChanged of SKUs; a replace raises both branches, detaching the
        /// old item and attaching the new one.
        /// </summary>
        private void FixupSKUs(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ReservaMercaderiaSKU item in e.NewItems)
                {
                    // Points the item back at this object, keeping both sides of the link in step.
                    item.ReservaMercaderia = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // The item starts tracking before the addition is recorded, so its
                            // later edits are tracked as well.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                    // Subscribed whether or not tracking is on, so a Deleted state change on this
                    // object reaches the item's HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (ReservaMercaderiaSKU item in e.OldItems)
                {
                    // Cleared only if the item still points here; if it has already been assigned
                    // to another ReservaMercaderia, that link stays.
                    if (ReferenceEquals(item.ReservaMercaderia, this))
                    {
                        item.ReservaMercaderia = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                    // Unsubscribed so deleting this object no longer cascades to an item that has
                    // left the collection.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
        #region Equals and GetHashCode support
    #region Equals and GetHashCode Candidate properties
    // All EntityKey properties : IDReservaMercaderia. Only value types and strings are appropriate for Equals and GetHashCode.
    #endregion
    
        public override int GetHashCode()
        {
            // A saved key gives its own hash, e.g. ID 42 hashes to 42; IDs of 0 or below fall back
            // to the reference-based hash. The cast keeps only the low 32 bits in the default
            // unchecked context, so 4294967297 hashes to 1, and the hash changes when a key of 0
            // is later replaced by a saved one.
            if (ID > 0) return (int)ID;
            else return base.GetHashCode();
        }
        #endregion
    }
}
