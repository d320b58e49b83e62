/*
 * Holds one row linking a Carton to a SKUEmpresa, with a quantity, audit fields and a row version,
 * keyed jointly by IDCarton and IDSKUEmpresa. Every scalar setter reports through
 * OnPropertyChanged, which moves the ChangeTracker state to Modified, and non-key setters also
 * call RecordOriginalValue with the old value. The Carton and SKUEmpresa setters run fixup methods
 * that keep the parents' inverse collections, the foreign keys and the tracker's original values
 * in step. The CartonSKUsUFs collection hooks each child's HandleCascadeDelete to this entity's
 * tracker so that marking this row Deleted reaches the children. While IsDeserializing is true,
 * the fixups return early, and tracking is switched on only after deserialization ends.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// No Metadata documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(CartonSKUUF))]
    [KnownType(typeof(Carton))]
    [KnownType(typeof(SKUEmpresa))]
    public partial class CartonSKU : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public long IDCarton
        {
            get { return _iDCarton; }
            set
            {
                // Assigning the value already held does nothing, so re-setting the key neither
                // raises PropertyChanged nor marks the entity Modified.
                if (_iDCarton != value)
                {
                    // Key parts may change only while tracking is off or the entity is still
                    // Added. For example, with tracking on and state Unchanged, changing 5 to 7
                    // throws, while in the Added state it goes through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCarton' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A loaded Carton whose own IDCarton no longer matches is dropped, so the
                        // foreign key and the navigation never disagree. Assigning null runs the
                        // Carton setter, whose fixup removes this row from the old Carton's
                        // CartonsSKU.
                        if (Carton != null && Carton.IDCarton != value)
                        {
                            Carton = null;
                        }
                    }
                    _iDCarton = value;
                    // Unlike the non-key properties, the key setters call no RecordOriginalValue.
                    // Only the state change inside OnPropertyChanged records the edit.
                    OnPropertyChanged("IDCarton");
                }
            }
        }
        private long _iDCarton;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSKUEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDCarton: a SKUEmpresa whose key differs from the new
                        // value is detached, except while deserializing.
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
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // it goes in before the new one replaces it.
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;
    
        /// <summary>
        /// No Metadata documentation available.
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
        /// No Metadata documentation available.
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
    
        /// <summary>
        /// No Metadata documentation available.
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
        /// No Metadata documentation available.
        /// </summary>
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
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // byte arrays are compared by reference, so a new array with the same bytes still
                // counts as a change and is recorded.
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
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public Carton Carton
        {
            get { return _carton; }
            set
            {
                if (!ReferenceEquals(_carton, value))
                {
                    // The key check applies only to a non-null value on a tracked entity that is
                    // not Added, outside a manual set. Setting null always passes. With IDCarton
                    // 5, a Carton whose IDCarton is 7 throws, and one whose IDCarton is 5 is
                    // accepted.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (IDCarton != value.IDCarton)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // In a manual set only the field is stored: previousValue stays null and no
                    // fixup or notification runs.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _carton;
                    _carton = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The previous value is needed so the fixup can remove this row from the
                        // old Carton's collection before attaching it to the new one.
                        FixupCarton(previousValue);
                        OnNavigationPropertyChanged("Carton");
                    }
                }
            }
        }
        private Carton _carton;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    // Same identifying-relationship guard as for Carton, comparing IDSKUEmpresa
                    // with the candidate's key.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (IDSKUEmpresa != value.IDSKUEmpresa)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sKUEmpresa;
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
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public TrackableCollection<CartonSKUUF> CartonSKUsUFs
        {
            get
            {
                // The collection is created on first read, and its CollectionChanged handler is
                // attached straight away, so every add or remove made through it goes through
                // FixupCartonSKUsUFs.
                if (_cartonSKUsUFs == null)
                {
                    _cartonSKUsUFs = new TrackableCollection<CartonSKUUF>();
                    _cartonSKUsUFs.CollectionChanged += FixupCartonSKUsUFs;
                }
                return _cartonSKUsUFs;
            }
            set
            {
                if (!ReferenceEquals(_cartonSKUsUFs, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless it is
                    // a manual set. Tracked edits must go through Add and Remove on the existing
                    // collection.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cartonSKUsUFs != null)
                    {
                        // The old collection's items stop following this entity's deletion once
                        // their HandleCascadeDelete handlers are removed from the tracker.
                        _cartonSKUsUFs.CollectionChanged -= FixupCartonSKUsUFs;
                        foreach (var item in _cartonSKUsUFs)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _cartonSKUsUFs = value;
                    if (_cartonSKUsUFs != null)
                    {
                        // The new collection's items are subscribed the same way the fixup
                        // subscribes added items, so a later delete of this row cascades to them.
                        _cartonSKUsUFs.CollectionChanged += FixupCartonSKUsUFs;
                        foreach (var item in _cartonSKUsUFs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("CartonSKUsUFs");
                    }
                }
            }
        }
        private TrackableCollection<CartonSKUUF> _cartonSKUsUFs;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a new row is not demoted to Modified and
            // a deleted row is not revived. Any other state becomes Modified.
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
        /// No Metadata documentation available.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Navigation changes only notify listeners and leave the state alone. The fixups
            // record relationship changes in OriginalValues instead.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // The event is implemented explicitly, so subscribers must reach it through the
            // INotifyPropertyChanged interface.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy init the _changeTracker collection.
                if (_changeTracker == null)
                {
                    // A lazily created tracker is subscribed at once, so a later state change to
                    // Deleted reaches HandleObjectStateChanging.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Assigning a tracker moves the subscription from the old one to the new one. If
                // null is assigned, the next read builds a fresh tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker =  value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On deletion the navigations are cleared, which detaches this row from its parents
            // and empties its child collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // This handler is meant to be attached to another entity's ObjectStateChanging, the
            // way this class attaches its CartonSKUUF items' handlers. It marks this row deleted
            // when that entity is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        #endregion
    
        #region Association Fixup
    
        private void FixupCarton(Carton previousValue)
        {
            // Deserialized members arrive with their relationships already in place, so the fixup
            // returns early while IsDeserializing is set.
            if (IsDeserializing)
            {
                // Fixup is not necessary when initially deserialized.
                return;
            }
    
            // Detaching from the previous Carton keeps its CartonsSKU from holding a row that now
            // points elsewhere.
            if (previousValue != null && previousValue.CartonsSKU.Contains(this))
            {
                previousValue.CartonsSKU.Remove(this);
            }
    
            if (Carton != null)
            {
                // The Contains check keeps this row from being added twice when the inverse
                // collection already holds it.
                if (!Carton.CartonsSKU.Contains(this))
                {
                    Carton.CartonsSKU.Add(this);
                }
                // The foreign key follows the principal. On a tracked, non-Added row the guard in
                // the Carton setter already made sure the keys match, so this assignment is a
                // no-op there and does not throw.
                IDCarton = Carton.IDCarton;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original undoes the change. For example, going from A
                // to B records A, and going from B back to A finds A stored and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Carton")
                    && ChangeTracker.OriginalValues["Carton"] == Carton)
                {
                    ChangeTracker.OriginalValues.Remove("Carton");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Carton", previousValue);
                }
                // A newly attached principal that is not yet tracked is started, so its own later
                // edits are recorded too.
                if (Carton != null && !Carton.ChangeTracker.ChangeTrackingEnabled)
                {
                    Carton.StartTracking();
                }
            }
        }
    
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                // Fixup is not necessary when initially deserialized.
                return;
            }
    
            // Mirrors FixupCarton for the SKUEmpresa side, using its CartonsSKUs collection.
            if (previousValue != null && previousValue.CartonsSKUs.Contains(this))
            {
                previousValue.CartonsSKUs.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.CartonsSKUs.Contains(this))
                {
                    SKUEmpresa.CartonsSKUs.Add(this);
                }
                // Copies the principal's key into the foreign key. The guard in the SKUEmpresa
                // setter keeps this from throwing on a tracked row.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as for Carton: if the value comes back to the recorded original,
                // the entry is dropped rather than overwritten.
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
    
        private void FixupCartonSKUsUFs(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items filled in by the deserializer skip the back-reference, tracking and
            // subscription work below.
            if (IsDeserializing)
            {
                // Fixup is not necessary when initially deserialized.
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CartonSKUUF item in e.NewItems)
                {
                    // Each added child gets its back-reference set, so adding to the collection is
                    // enough to relate the two.
                    item.CartonSKU = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only while this entity is tracked, and
                        // untracked children are started first so their own state is kept as well.
                        ChangeTracker.RecordAdditionToCollectionProperties("CartonSKUsUFs", item);
                    }
                    // Subscribing the child's cascade handler to this tracker makes a later delete
                    // of this row mark the child deleted.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CartonSKUUF item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, because the
                    // child may already belong to another CartonSKU.
                    if (ReferenceEquals(item.CartonSKU, this))
                    {
                        item.CartonSKU = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CartonSKUsUFs", item);
                        // A removed child that is not Added is marked deleted, so removing it from
                        // the collection deletes it. Children still in the Added state are left
                        // unmarked.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing stops a child that has left the collection from following this
                    // row's deletion.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        #endregion

        /// <summary>
        /// Eliminar a partir de la navegabilidad
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Setting null on each navigation runs its fixup, which removes this row from that
            // parent's collection. Clearing the child collection raises CollectionChanged for the
            // fixup.
            Carton = null;
            SKUEmpresa = null;
            CartonSKUsUFs.Clear();
        }

        /// <summary>
        /// Only the serializer callbacks below change this flag. The fixups and the key setters
        /// check it to skip work during deserialization.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        // This method is called before this object is deserialized
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Runs before any member is filled in, so setters called by the serializer skip their
            // fixups.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Clearing the flag before tracking starts means later edits go through the normal
            // fixups. Every deserialized row ends up tracked.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        #endregion        
    }
}
