/*
 * A serializable entity with change tracking. It holds scalar fields, a key to an Empresa, a link
 * to a previous Liquidacion with the inverse list of following ones, and a collection of
 * LiquidacionProducto. Each scalar setter ignores equal values, passes the old value to the
 * ChangeTracker, then calls OnPropertyChanged, which also moves the tracker's state to Modified.
 * Navigation setters and collection events go through the Fixup methods, which keep both ends of
 * each link and the matching key in step and record original values. Serialization callbacks set
 * IsDeserializing, which stops those fixups until all members are filled.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    /// Clase parcial (entity) Liquidacion con seguimiento de cambios
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Liquidacion))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(LiquidacionProducto))]
    public partial class Liquidacion : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Identificador

        /// <summary>
        /// Read-only view of the key. The empty private setter discards any assignment, including
        /// one made while deserializing, so the value always follows _iDLiquidacion and therefore
        /// IDLiquidacion.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDLiquidacion; }
            private set { }
        }

        /// <summary>
        /// Returns the same text as IDPropertyName, so the key's name can be read with or without
        /// an instance. It matches the name the IDLiquidacion setter passes to OnPropertyChanged.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDLiquidacion"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDLiquidacion"; }
            private set { }
        }

        /// <summary>
        /// Always true because the key is the single property IDLiquidacion; HasOnePropertyID gives
        /// the same answer on an instance.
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

        #endregion

        #region Propiedades primitivas

        /// <summary>
        /// Key property. Unlike the other scalar setters, it records no original value: a tracked
        /// entity's key may only change while tracking is off or the state is Added.
        /// </summary>
        [DataMember]
        public long IDLiquidacion
        {
            get { return _iDLiquidacion; }
            set
            {
                // Assigning the current value does nothing, so it neither throws nor notifies,
                // even on a tracked entity that is not in the Added state.
                if (_iDLiquidacion != value)
                {
                    // Example: a tracked entity in the Modified state with key 12 throws when set
                    // to 13. An entity in the Added state, or one whose tracking is disabled,
                    // accepts the new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDLiquidacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDLiquidacion = value;
                    // For an entity in the Added state, OnPropertyChanged leaves the state as
                    // Added, so a new entity is not turned into a modified one by setting its key.
                    OnPropertyChanged("IDLiquidacion");
                }
            }
        }
        private long _iDLiquidacion;

        /// <summary>
        /// Pattern shared by every scalar setter below: compare, record the old value, assign,
        /// notify. Strings compare by content, so assigning an equal string is a no-op.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value must be handed over before the field is overwritten, because
                    // afterwards it is no longer available.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;

        /// <summary>
        /// Non-nullable, so until set it holds the DateTime default rather than null.
        /// </summary>
        [DataMember]
        public DateTime FechaComienzo
        {
            get { return _fechaComienzo; }
            set
            {
                if (_fechaComienzo != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaComienzo", _fechaComienzo);
                    _fechaComienzo = value;
                    OnPropertyChanged("FechaComienzo");
                }
            }
        }
        private DateTime _fechaComienzo;

        /// <summary>
        /// Lifted comparison: null against null counts as equal, and null against any date counts
        /// as a change.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> FechaFin
        {
            get { return _fechaFin; }
            set
            {
                if (_fechaFin != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaFin", _fechaFin);
                    _fechaFin = value;
                    OnPropertyChanged("FechaFin");
                }
            }
        }
        private Nullable<DateTime> _fechaFin;

        /// <summary>
        /// Key of the related Empresa. It is kept consistent with the Empresa reference from both
        /// sides.
        /// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // While deserializing, the reference and the key may arrive in any order, so
                    // the reference is not dropped then.
                    if (!IsDeserializing)
                    {
                        // Example: Empresa has IDEmpresa 5 and the key is set to 7. Empresa is
                        // cleared through its setter, and FixupEmpresa, finding no Empresa, leaves
                        // the key alone, so 7 is stored. When FixupEmpresa itself copies the key,
                        // the IDs match and the reference is kept.
                        if (this.Empresa != null && this.Empresa.IDEmpresa != value)
                        {
                            this.Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;

        /// <summary>
        /// Key of the previous Liquidacion; null means there is none.
        /// </summary>
        [DataMember]
        public Nullable<long> IDLiquidacionAnterior
        {
            get { return _iDLiquidacionAnterior; }
            set
            {
                if (_iDLiquidacionAnterior != value)
                {
                    ChangeTracker.RecordOriginalValue("IDLiquidacionAnterior", _iDLiquidacionAnterior);
                    if (!IsDeserializing)
                    {
                        // Example: the key is 4 and is set to 9 while LiquidacionAnterior has ID
                        // 4. Clearing the reference runs FixupLiquidacionAnterior, which sets this
                        // key to null in a nested call; the outer setter then writes 9, so the
                        // final key is 9.
                        if (LiquidacionAnterior != null && LiquidacionAnterior.IDLiquidacion != value)
                        {
                            LiquidacionAnterior = null;
                        }
                    }
                    _iDLiquidacionAnterior = value;
                    OnPropertyChanged("IDLiquidacionAnterior");
                }
            }
        }
        private Nullable<long> _iDLiquidacionAnterior;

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
        /// Nullable double comparison: NaN never equals NaN, so assigning NaN again always counts
        /// as a change and notifies again.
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
        /// Arrays compare by reference: a new array with the same bytes counts as a change, while
        /// editing the current array in place bypasses the setter entirely.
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

        #endregion

        #region Propiedades de navegación

        /// <summary>
        /// Reference-valued navigation; identity, not equality, decides whether anything changed.
        /// </summary>
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    Empresa previousValue = null;
                    // With ManualPropertySet on, only the field is stored: no fixup, no key copy,
                    // no original value and no notification.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before notifying, so listeners already see the updated key
                        // and inverse collection.
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        /// <summary>
        /// Created on first read with FixupProductos attached, so every change to the list updates
        /// the products' back-references.
        /// </summary>
        [DataMember]
        public TrackableCollection<LiquidacionProducto> Productos
        {
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<LiquidacionProducto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                if (!ReferenceEquals(_productos, value))
                {
                    // While tracking is on, the list may not be replaced unless ManualPropertySet
                    // is on; its contents must be changed instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old list to the new one, so the old list no
                    // longer affects this entity. Setting null leaves no list, and the next read
                    // creates an empty one.
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
                }
            }
        }
        private TrackableCollection<LiquidacionProducto> _productos;

        /// <summary>
        /// Inverse side of LiquidacionAnterior: the Liquidacion objects whose previous one is this.
        /// </summary>
        [DataMember]
        public TrackableCollection<Liquidacion> LiquidacionesSiguientes
        {
            get
            {
                if (_liquidacionesSiguientes == null)
                {
                    _liquidacionesSiguientes = new TrackableCollection<Liquidacion>();
                    _liquidacionesSiguientes.CollectionChanged += FixupLiquidacionesSiguientes;
                }
                return _liquidacionesSiguientes;
            }
            set
            {
                if (!ReferenceEquals(_liquidacionesSiguientes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_liquidacionesSiguientes != null)
                    {
                        _liquidacionesSiguientes.CollectionChanged -= FixupLiquidacionesSiguientes;
                    }
                    _liquidacionesSiguientes = value;
                    if (_liquidacionesSiguientes != null)
                    {
                        _liquidacionesSiguientes.CollectionChanged += FixupLiquidacionesSiguientes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("LiquidacionesSiguientes");
                }
            }
        }
        private TrackableCollection<Liquidacion> _liquidacionesSiguientes;

        /// <summary>
        /// Previous Liquidacion in the chain; its LiquidacionesSiguientes list holds this entity
        /// while linked.
        /// </summary>
        [DataMember]
        public Liquidacion LiquidacionAnterior
        {
            get { return _liquidacionAnterior; }
            set
            {
                if (!ReferenceEquals(_liquidacionAnterior, value))
                {
                    Liquidacion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _liquidacionAnterior;
                    _liquidacionAnterior = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupLiquidacionAnterior(previousValue);
                        OnNavigationPropertyChanged("LiquidacionAnterior");
                    }
                }
            }
        }
        private Liquidacion _liquidacionAnterior;

        #endregion

        #region Seguimiento de cambios

        /// <summary>
        /// An entity in the Added state stays Added and one in the Deleted state stays Deleted; any
        /// other state becomes Modified before listeners are told.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Leaves the tracker's state alone, because link changes are recorded by the Fixup methods
        /// instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so subscribers must go through INotifyPropertyChanged; handlers
        /// are kept in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read and serialized with the entity. Every setter reads it, so the
        /// first assignment creates a tracker if there is none.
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
            // The state-change handler moves with the tracker. Setting null leaves none, and the
            // next read creates a new tracker.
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

        /// <summary>
        /// On the move to Deleted, this entity's links are cleared so related objects no longer
        /// hold it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Its signature matches ObjectStateChanging, so it can be attached to another object's
        /// tracker; once that object reaches the Deleted state, this one is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks; it stops fixups and the clearing of
        /// references in key setters.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before any member is filled, so the setters the serializer calls skip their fixups.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is reset first, then tracking is turned on whatever it was before, so later
            // assignments are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clearing Empresa removes this from Empresa.Liquidaciones but leaves IDEmpresa as it was.
        /// Clearing LiquidacionAnterior also nulls IDLiquidacionAnterior. The two lists are emptied
        /// through their own change handlers.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Empresa = null;
            Productos.Clear();
            LiquidacionesSiguientes.Clear();
            LiquidacionAnterior = null;
        }

        #endregion

        #region Asociaciones

        private void FixupEmpresa(Empresa previousValue)
        {
            // While deserializing, nothing is done: no inverse list edits, no key copy and no
            // original-value recording.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check avoids removing from a list that no longer holds this entity.
            if (previousValue != null && previousValue.Liquidaciones.Contains(this))
            {
                previousValue.Liquidaciones.Remove(this);
            }

            if (this.Empresa != null)
            {
                // Guards against adding this entity twice when the other side has already linked
                // it.
                if (!this.Empresa.Liquidaciones.Contains(this))
                {
                    this.Empresa.Liquidaciones.Add(this);
                }

                // Copies the key. The IDEmpresa setter then sees matching IDs and keeps the
                // reference.
                IDEmpresa = this.Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original is A. Setting B records A; setting A again finds the
                // stored original identical to the current value and removes the entry, so no
                // change remains.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == this.Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A newly linked Empresa starts tracking too, so its later changes are also
                // recorded.
                if (this.Empresa != null && !this.Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// The LiquidacionAnterior setter passes only previousValue, so skipKeys is false there and
        /// clearing the reference also nulls the key.
        /// </summary>
        private void FixupLiquidacionAnterior(Liquidacion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.LiquidacionesSiguientes.Contains(this))
            {
                previousValue.LiquidacionesSiguientes.Remove(this);
            }

            if (LiquidacionAnterior != null)
            {
                // Adding here can run the other entity's FixupLiquidacionesSiguientes, which sets
                // this entity's LiquidacionAnterior to the same object; the reference check in
                // that setter ends it.
                if (!LiquidacionAnterior.LiquidacionesSiguientes.Contains(this))
                {
                    LiquidacionAnterior.LiquidacionesSiguientes.Add(this);
                }

                // The nested IDLiquidacionAnterior setter sees matching IDs and keeps the
                // reference.
                IDLiquidacionAnterior = LiquidacionAnterior.IDLiquidacion;
            }
            else if (!skipKeys)
            {
                // Unlike FixupEmpresa, an emptied link also empties the key.
                IDLiquidacionAnterior = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LiquidacionAnterior")
                    && (ChangeTracker.OriginalValues["LiquidacionAnterior"] == LiquidacionAnterior))
                {
                    ChangeTracker.OriginalValues.Remove("LiquidacionAnterior");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LiquidacionAnterior", previousValue);
                }
                if (LiquidacionAnterior != null && !LiquidacionAnterior.ChangeTracker.ChangeTrackingEnabled)
                {
                    LiquidacionAnterior.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps each product's Liquidacion in step with membership in Productos and records
        /// additions and removals while tracking.
        /// </summary>
        private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (LiquidacionProducto item in e.NewItems)
                {
                    // Each added product is pointed at this entity, even one that belonged to
                    // another Liquidacion.
                    item.Liquidacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // The item's tracking is started before the addition is recorded, so
                            // both sides track the link.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (LiquidacionProducto item in e.OldItems)
                {
                    // A product is unlinked only while it still points here, so one already moved
                    // to another Liquidacion keeps its new link.
                    if (ReferenceEquals(item.Liquidacion, this))
                    {
                        item.Liquidacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same bookkeeping as FixupProductos, for entities whose previous Liquidacion is this one.
        /// </summary>
        private void FixupLiquidacionesSiguientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Liquidacion item in e.NewItems)
                {
                    // This runs the item's FixupLiquidacionAnterior. It removes the item from its
                    // old predecessor's list, copies this ID into its key, and finds the item
                    // already in this list, so it does not add it twice.
                    item.LiquidacionAnterior = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LiquidacionesSiguientes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Liquidacion item in e.OldItems)
                {
                    // An item already relinked to another predecessor is left as it is.
                    if (ReferenceEquals(item.LiquidacionAnterior, this))
                    {
                        item.LiquidacionAnterior = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiquidacionesSiguientes", item);
                    }
                }
            }
        }

        #endregion
    }
}
