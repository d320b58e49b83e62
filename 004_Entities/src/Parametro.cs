/*
 * Holds one business-rule parameter as a self-tracking entity: a key, descriptive text fields, a
 * type code, a query string, audit fields, a row version and two child collections. Each scalar
 * setter passes the old value to the ChangeTracker, then calls OnPropertyChanged, which moves the
 * tracker state to Modified and raises PropertyChanged. Both child collections are created lazily,
 * and their change handlers keep each child's back reference, the tracker's addition and removal
 * records, and the cascade-delete subscriptions consistent. When the tracker moves to Deleted, the
 * children are cleared, and each child with a cascade handler subscribed follows the parent into
 * deletion. During deserialization the fixup is suspended; afterwards, tracking is switched on.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using Commons.Utils;
    /// <summary>
    /// Parámetros de las Reglas de Negocio.
    /// </summary>
    [KnownType(typeof(ParametroInst))]
    [KnownType(typeof(ParametroValor))]
    [DataContract(IsReference = true)]
    public partial class Parametro: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same backing field as IDParametro. The setter is empty, so a value assigned
        /// here, including one supplied during deserialization, is discarded; the key only arrives
        /// through IDParametro.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDParametro; }
            private set { }
        }
    
        /// <summary>
        /// Constant name of the key property, the same string IDPropertyName returns, so callers
        /// can read it without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDParametro"; }
        }
    
        /// <summary>
        /// The empty setter lets this take a value as a data member, while the returned name stays
        /// fixed at "IDParametro".
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDParametro"; }
            private set { }
        }
    
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
    
        /// <summary>
        /// Always true: the key is the single IDParametro property.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        [DataMember]
        public long IDParametro
        {
            get
            {
                return _iDParametro;
            }
            set
            {
                // Assigning the current value does nothing, so it neither marks the entity
                // Modified nor raises an event.
                if (_iDParametro != value)
                {
                    // A key may change only while tracking is off or the entity is Added; for
                    // example, setting 5 to 6 on a tracked Unchanged entity throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDParametro' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
    
                    // No original value is recorded for the key, unlike the other scalar
                    // properties.
                    _iDParametro = value;
                    OnPropertyChanged("IDParametro");
                }
            }
        }
        private long _iDParametro;
    
        [DataMember]
        public string Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                // The inequality test skips assignments of the same value, so they cause no state
                // change; the old value is handed to RecordOriginalValue before it is overwritten.
                // Every other scalar setter below follows this same order.
                if (_codigo != value)
                {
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
            get
            {
                return _nombre;
            }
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
    
        [DataMember]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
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
    
        [DataMember]
        public int tTipoParametro
        {
            get
            {
                return _tTipoParametro;
            }
            // The setter is internal; code outside the assembly sets the type through the
            // TipoParametro property at the end of the class.
            internal set
            {
                if (_tTipoParametro != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoParametro", _tTipoParametro);
                    _tTipoParametro = value;
                    OnPropertyChanged("tTipoParametro");
                }
            }
        }
        private int _tTipoParametro;
    
        [DataMember]
        public string Query
        {
            get
            {
                return _query;
            }
            set
            {
                if (_query != value)
                {
                    ChangeTracker.RecordOriginalValue("Query", _query);
                    _query = value;
                    OnPropertyChanged("Query");
                }
            }
        }
        private string _query;
    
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // For a byte array this compares references, not contents, so assigning a new
                // array with identical bytes still records an original value and marks the entity
                // Modified.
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
        public string Categoria
        {
            get
            {
                return _categoria;
            }
            set
            {
                if (_categoria != value)
                {
                    ChangeTracker.RecordOriginalValue("Categoria", _categoria);
                    _categoria = value;
                    OnPropertyChanged("Categoria");
                }
            }
        }
        private string _categoria;
        [DataMember]
        public TrackableCollection<ParametroInst> Instanciaciones
        {
            // Created on first read, with the fixup handler attached, so items added before any
            // assignment still get their back reference and cascade wiring.
            get
            {
                if (_instanciaciones == null)
                {
                    _instanciaciones = new TrackableCollection<ParametroInst>();
                    _instanciaciones.CollectionChanged += FixupInstanciaciones;
                }
                return _instanciaciones;
            }
            set
            {
                if (!ReferenceEquals(_instanciaciones, value))
                {
                    // The whole collection can be replaced only while tracking is off, or while
                    // the tracker's ManualPropertySet flag is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaches the outgoing collection and each of its items' cascade handlers, so
                    // old children no longer follow this entity's deletion or feed its fixup.
                    if (_instanciaciones != null)
                    {
                        _instanciaciones.CollectionChanged -= FixupInstanciaciones;
                        foreach (var inst in _instanciaciones)
                        {
                            var localInst = inst;
                            ChangeTracker.ObjectStateChanging -= localInst.HandleCascadeDelete;
                        }
                    }
                    _instanciaciones = value;
                    // Attaches the incoming collection, including cascade handlers for items it
                    // already holds, because those items never pass through the fixup handler.
                    if (_instanciaciones != null)
                    {
                        _instanciaciones.CollectionChanged += FixupInstanciaciones;
                        foreach (var inst in _instanciaciones)
                        {
                            var localInst = inst;
                            ChangeTracker.ObjectStateChanging += localInst.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes raise PropertyChanged only; unlike scalar changes, they
                    // do not set the state to Modified.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Instanciaciones");
                }
            }
        }
        private TrackableCollection<ParametroInst> _instanciaciones;
    
        [DataMember]
        public TrackableCollection<ParametroValor> ValoresPosibles
        {
            // Same lazy creation and replacement rules as Instanciaciones, applied to
            // ParametroValor children.
            get
            {
                if (_valoresPosibles == null)
                {
                    _valoresPosibles = new TrackableCollection<ParametroValor>();
                    _valoresPosibles.CollectionChanged += FixupValoresPosibles;
                }
                return _valoresPosibles;
            }
            set
            {
                if (!ReferenceEquals(_valoresPosibles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valoresPosibles != null)
                    {
                        _valoresPosibles.CollectionChanged -= FixupValoresPosibles;
                        foreach (var valor in _valoresPosibles)
                        {
                            var localValor = valor;
                            ChangeTracker.ObjectStateChanging -= localValor.HandleCascadeDelete;
                        }
                    }
                    _valoresPosibles = value;
                    if (_valoresPosibles != null)
                    {
                        _valoresPosibles.CollectionChanged += FixupValoresPosibles;
                        foreach (var valor in _valoresPosibles)
                        {
                            var localValor = valor;
                            ChangeTracker.ObjectStateChanging += localValor.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ValoresPosibles");
                }
            }
        }
        private TrackableCollection<ParametroValor> _valoresPosibles;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged or Modified becomes Modified; Added and Deleted are left as they are, so a
            // new entity stays Added after edits.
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
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ChangeTracking
        
        /// <summary>
        /// Explicit interface implementation: handlers can subscribe only through an
        /// INotifyPropertyChanged reference, and they are stored in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first access, which happens in any scalar setter, so every entity ends up
            // with a tracker wired to HandleObjectStateChanging.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the state-change subscription from the old tracker to the new one, so only the
            // current tracker triggers the clearing of the children.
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
        private ObjectChangeTracker _changeTracker;
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted empties both collections, and it does so through Clear,
            // so the collections' own change handling runs for the removed children.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the tracker raising the event moves to Deleted, this entity is marked deleted too.
        /// The fixup handlers subscribe the children's versions of this handler to this entity's
        /// tracker.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
                this.MarkAsDeleted();
        }
        protected bool IsDeserializing { get; private set; }
        /// <summary>
        /// While this flag is true, both fixup handlers do nothing, so items filled in during
        /// deserialization are not recorded as additions or rewired.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on only after the whole object graph has been read.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
            Instanciaciones.Clear();
            ValoresPosibles.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// For added items, the handler sets the back reference; if this entity is tracked, it
        /// starts tracking an untracked child and records the addition; it then subscribes the
        /// child to cascade deletion. Removed items go through the reverse steps.
        /// </summary>
        private void FixupInstanciaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (e.NewItems != null)
                {
                    foreach (ParametroInst item in e.NewItems)
                    {
                        item.Parametro = this;
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            if (!item.ChangeTracker.ChangeTrackingEnabled)
                            {
                                item.StartTracking();
                            }
                            ChangeTracker.RecordAdditionToCollectionProperties("Instanciaciones", item);
                        }
                        ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                }
    
                if (e.OldItems != null)
                {
                    foreach (ParametroInst item in e.OldItems)
                    {
                        // The back reference is cleared only if it still points here; a child
                        // already moved to another Parametro keeps its new parent.
                        if (ReferenceEquals(item.Parametro, this))
                        {
                            item.Parametro = null;
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            ChangeTracker.RecordRemovalFromCollectionProperties("Instanciaciones", item);
                        }
                        ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupInstanciaciones, recorded under the name "ValoresPosibles".
        /// </summary>
        private void FixupValoresPosibles(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (e.NewItems != null)
                {
                    foreach (ParametroValor item in e.NewItems)
                    {
                        item.Parametro = this;
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            if (!item.ChangeTracker.ChangeTrackingEnabled)
                            {
                                item.StartTracking();
                            }
                            ChangeTracker.RecordAdditionToCollectionProperties("ValoresPosibles", item);
                        }
                        ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                }
    
                if (e.OldItems != null)
                {
                    foreach (ParametroValor item in e.OldItems)
                    {
                        if (ReferenceEquals(item.Parametro, this))
                        {
                            item.Parametro = null;
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            ChangeTracker.RecordRemovalFromCollectionProperties("ValoresPosibles", item);
                        }
                        ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                }
            }
        }

        #endregion
        #region STEntity

        public override int GetHashCode() {
            // A positive ID gives its value truncated to int, for example 42 gives 42 and
            // 4294967338 gives 42; an ID of 0 falls back to the object's identity hash. The hash
            // therefore changes once a key is assigned, so an unsaved entity should not sit in a
            // hashed collection across that change.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is decided by STEntityExtensions.IsEntityEqual, and it must stay consistent
        /// with the ID-based hash above.
        /// </summary>
        public override bool Equals(object o) {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must handle null.
        /// </summary>
        public System.Collections.Generic.List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        #endregion

        #region ISTEntity Members

        /// <summary>
        /// A typed view over tTipoParametro: any stored int casts back, even one with no named enum
        /// member, for example 99 gives (TipoParametro)99. The setter goes through the tracked
        /// internal setter, so it records the original value and marks the entity Modified.
        /// </summary>
        public TipoParametro TipoParametro {
            get {
                return (TipoParametro)tTipoParametro;
            }
            set {
                tTipoParametro = (int)value;
            }
        }

        #endregion
    }
}
