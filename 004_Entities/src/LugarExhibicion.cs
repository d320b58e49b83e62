/*
 * Holds one record with change tracking: each scalar setter skips unchanged values, passes the
 * prior value to ChangeTracker.RecordOriginalValue, then calls OnPropertyChanged, which moves an
 * unchanged entity to Modified and raises PropertyChanged. The SKUsSucursales collection is
 * watched through CollectionChanged; its fixup handler sets each item's back-reference and records
 * additions and removals while tracking is enabled. Moving the tracker to Deleted empties that
 * collection. During deserialization the fixup is suspended, and tracking is switched on once
 * deserialization completes. Hashing, equality and validation rest on the numeric key and on
 * Nombre.
 */
namespace MileLio.Entities {
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;

    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using System.Collections.Specialized;
    using System.ComponentModel;

    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, so the cycle from this
    /// entity to its SKUSucLugarExhib items and back serializes without repeating objects.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(SKUSucLugarExhib))]
    public class LugarExhibicion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity {

        #region Primitive Properties
    
        /// <summary>
        /// Shares its backing field with IDLugarExhibicion, but the private setter writes the field
        /// directly, skipping the key guard and change notification.
        /// </summary>
        [DataMember]
        public long ID {
            get { return _iDLugarExhibicion; }
            private set { _iDLugarExhibicion = value; }
        }

        [DataMember]
        public static string StaticIDPropertyName {
            // Returns the same constant as the instance IDPropertyName, so callers can get the key
            // name without an instance.
            get { return "IDLugarExhibicion"; }
        }

        [DataMember]
        public string IDPropertyName {
            get { return "IDLugarExhibicion"; }
            // The empty setter lets the data contract serializer read this member back; any
            // incoming value is discarded.
            private set { }
        }
        [DataMember]
        public static bool StaticHasOnePropertyID {
            get { return true; }
        }
        [DataMember]
        public bool HasOnePropertyID {
            get { return true; }
            private set { }
        }
    
        [DataMember]
        public long IDLugarExhibicion
        {
            get { return _iDLugarExhibicion; }
            set
            {
                if (_iDLugarExhibicion != value)
                {
                    // Key changes are allowed only while tracking is off or the entity is Added;
                    // for example, a tracked Unchanged entity with key 5 set to 6 throws, while
                    // setting 5 again passes because the inequality check comes first.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDLugarExhibicion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDLugarExhibicion = value;
                    // Unlike the other scalar setters, the key's prior value is not passed to the
                    // tracker before assignment.
                    OnPropertyChanged("IDLugarExhibicion");
                }
            }
        }
        private long _iDLugarExhibicion;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The prior value is handed over before the field is overwritten, so the
                    // tracker receives the old value, not the new one.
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
                // Lifted comparison on Nullable<long>: null to null counts as unchanged, while
                // null to any value counts as a change.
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
    
        [DataMember]
        public Nullable<double> Dato1
        {
            get { return _dato1; }
            set
            {
                // With Nullable<double>, NaN never equals NaN, so assigning NaN over NaN still
                // records a change and raises the event.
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with identical bytes
                // still counts as a change.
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<SKUSucLugarExhib> SKUsSucursales
        {
            get
            {
                // Created lazily on first read, with the fixup handler attached once at creation.
                if (_sKUsSucursales == null)
                {
                    _sKUsSucursales = new TrackableCollection<SKUSucLugarExhib>();
                    _sKUsSucursales.CollectionChanged += FixupSKUsSucursales;
                }
                return _sKUsSucursales;
            }
            set
            {
                if (!ReferenceEquals(_sKUsSucursales, value))
                {
                    // Replacing the whole collection is rejected while tracking is on, unless
                    // ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUsSucursales != null)
                    {
                        // Detaching from the old collection stops its later changes from fixing up
                        // this entity.
                        _sKUsSucursales.CollectionChanged -= FixupSKUsSucursales;
                    }
                    _sKUsSucursales = value;
                    if (_sKUsSucursales != null)
                    {
                        _sKUsSucursales.CollectionChanged += FixupSKUsSucursales;
                    }
                    // Navigation changes raise the event through OnNavigationPropertyChanged,
                    // which leaves the tracker state unchanged.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsSucursales");
                }
            }
        }
        private TrackableCollection<SKUSucLugarExhib> _sKUsSucursales;

        #endregion

        #region PropertyChanged

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are preserved; any other state becomes Modified, so a pending
            // insert or delete is not turned into an update.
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
    
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach.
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
    
        #region ChangeTracker
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means every scalar setter, which touches ChangeTracker, builds a
                // tracker if none exists.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the state-change subscription from the old tracker to the new one;
                // assigning null lets the next read create a fresh tracker.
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

        #endregion


        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition into Deleted clears navigation; other state changes are ignored
            // here.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        #endregion

        #region Serialization
        /// <summary>
        /// Read by the collection fixup so that items restored by the serializer are not treated as
        /// new additions.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context) {
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after the whole object has been restored, so values set
            // by the serializer are not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        #endregion

        protected virtual void ClearNavigationProperties() {
            // Goes through the getter, so an entity without a collection first gets an empty one,
            // and the clear then raises the collection's own change notification.
            SKUsSucursales.Clear();
        }
    
        #region Association Fixup
    
        private void FixupSKUsSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, back-references and tracking data arrive with the serialized
            // graph, so no fixup is applied.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SKUSucLugarExhib item in e.NewItems)
                {
                    // Each added item is pointed back at this entity whether or not tracking is
                    // on.
                    item.LugarExhibicion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item joining a tracked parent starts tracking first, so
                        // both ends of the association record changes.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsSucursales", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SKUSucLugarExhib item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; an item already
                    // moved to another parent keeps its new one.
                    if (ReferenceEquals(item.LugarExhibicion, this))
                    {
                        item.LugarExhibicion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsSucursales", item);
                    }
                }
            }
    
        }

        #endregion

        #region Equality

        public override int GetHashCode() {
            // Saved entities hash by key truncated to int; for example, key 4294967297 becomes 1.
            // An unsaved entity with key 0 uses the default hash, so its hash changes once a
            // positive key is assigned.
            if (ID > 0)
                return (int) ID;
            return base.GetHashCode();
        }

        public void Validate() {
            // Nombre is reassigned to the result of TrimOrEmpty before the check, so Validate can
            // change the entity and record that change when tracking is on.
            Nombre = Nombre.TrimOrEmpty();
            // The emptiness test runs on the value just written back, not on the caller's original
            // value.
            if (String.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties() {
            // Declares Nombre as the single property that must be unique among these entities.
            return new List<UniqueConstraint> {
                new UniqueConstraint<LugarExhibicion>(null, x => x.Nombre)
            };
        }

        public override bool Equals(object o) {
            // Equality is delegated to IsEntityEqual, while GetHashCode above is derived from ID.
            return this.IsEntityEqual(o);
        }

        #endregion

        public override string ToString() {
            // Returns Nombre as stored, so an entity whose name has never been set prints as null.
            return Nombre;
        }
    }
}
