/*
 * Holds a size-curve record with audit fields, three numeric and three text data slots, a row
 * version, and two child collections (Items and Productos), and reports every edit to a change
 * tracker. Scalar setters skip equal values, record the prior value with the tracker, then call
 * OnPropertyChanged, which moves the state to Modified unless it is Added or Deleted. Collection
 * change events run fixup handlers that set each child's back-reference, start tracking the child,
 * and log additions and removals. Items also subscribe to this object's state-change event, so
 * deleting the curve cascades to them. Deserialization suppresses fixup until it completes, and
 * then tracking is switched on.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;


namespace MileLio.Entities
{
	/// <summary>
	/// IsReference = true keeps object identity in the serialized graph, so the back-references
	/// from items and products to this curve are written as references instead of failing on the
	/// cycle. KnownType lets the serializer accept the child types held in the collections.
	/// </summary>
	[DataContract(IsReference = true)]
    [KnownType(typeof(CurvaTallesItem))]
    [KnownType(typeof(Producto))]
    public class CurvaTalles : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Returns the key field; the empty private setter gives serializers a writable member, and
        /// any value assigned to it is discarded.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCurvaTalles; }
            private set { }
        }
    
        /// <summary>
        /// Reports the same key column name as IDPropertyName, but without needing an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName 
        {
            get { return "IDCurvaTalles"; }
        }
    
        [DataMember]
        public string IDPropertyName 
        {
            get { return "IDCurvaTalles"; }
            private set { }
        }
        
        /// <summary>
        /// Both report a single-column key, consistent with IDCurvaTalles being the only key field.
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
    
        /// <summary>
        /// While tracking is on, changing the key throws unless the object is still Added, so a
        /// stored row's key cannot be rewritten. Edits made before tracking starts or during
        /// deserialization pass through. Unlike the other scalars, no original value is recorded
        /// for the key.
        /// </summary>
        [DataMember]
        public long IDCurvaTalles
        {
            get { return _iDCurvaTalles; }
            set
            {
                if (_iDCurvaTalles != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCurvaTalles' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCurvaTalles = value;
                    OnPropertyChanged("IDCurvaTalles");
                }
            }
        }
        private long _iDCurvaTalles;
    
        /// <summary>
        /// Each non-key scalar setter works the same way: it returns early on an equal value,
        /// records the prior value under the property's name before overwriting it, then raises
        /// OnPropertyChanged. Assigning the current value again leaves the state untouched.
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
        /// Lifted nullable comparison: null against 5 counts as a change, while null against null
        /// does not, so clearing an already-null value records nothing.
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

        /// <summary>
        /// String != compares contents, so assigning an equal string held in a different instance
        /// does nothing.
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
        /// Arrays compare by reference here, so a new array holding the same bytes still counts as
        /// a change and is recorded.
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

        #region Navigation Properties
    
        /// <summary>
        /// The collection is created lazily with FixupItems attached, so children added through the
        /// getter are always fixed up.
        /// </summary>
        [DataMember]
        public TrackableCollection<CurvaTallesItem> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new TrackableCollection<CurvaTallesItem>();
                    _items.CollectionChanged += FixupItems;
                }
                return _items;
            }
            // Replacing the whole collection is allowed only when tracking is off or
            // ManualPropertySet is on. Otherwise it throws. The old collection's handler and each
            // old item's cascade subscription are detached before the new ones are attached, so
            // items left in the old list are no longer deleted with this curve. Assignment raises
            // no CollectionChanged event, so items already in the new collection do not get their
            // back-references set here.
            set
            {
                if (!ReferenceEquals(_items, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_items != null)
                    {
                        _items.CollectionChanged -= FixupItems;
                        foreach (CurvaTallesItem item in _items)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _items = value;
                    if (_items != null)
                    {
                        _items.CollectionChanged += FixupItems;
                        foreach (CurvaTallesItem item in _items)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes only notify listeners and never move the state to
                    // Modified. During a manual set, even the notice is suppressed.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Items");
                }
            }
        }
        private TrackableCollection<CurvaTallesItem> _items;
    
        /// <summary>
        /// Mirrors Items, except that products are never subscribed to cascade delete. Deleting the
        /// curve therefore only unlinks products through ClearNavigationProperties.
        /// </summary>
        [DataMember]
        public TrackableCollection<Producto> Productos
        {
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                if (!ReferenceEquals(_productos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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
        private TrackableCollection<Producto> _productos;

        #endregion

        #region ChangeTracking
    
        #region Change Tracking Methods
    
        /// <summary>
        /// For example, an entity in any state other than Added or Deleted becomes Modified on its
        /// first scalar edit. An Added entity stays Added, and a Deleted one stays Deleted.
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
        
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Implemented explicitly, so callers must subscribe through an INotifyPropertyChanged
        /// reference.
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
    
        /// <summary>
        /// The tracker is created lazily, so every setter can use it without a null check. The
        /// setter moves the state-change subscription to the replacement tracker, so
        /// HandleObjectStateChanging keeps firing on whichever tracker is attached.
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
    
        /// <summary>
        /// When the state becomes Deleted, both navigation collections are emptied.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Marks this curve deleted whenever the tracker it is subscribed to announces a move to
        /// Deleted. It is internal so that other types in the assembly can attach it.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Set by the serializer callbacks around member reading, so the fixup handlers return
        /// early while the collections are filled with objects that are already linked.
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
            // Once tracking is on, key edits throw except in the Added state, and replacing a
            // collection throws unless ManualPropertySet is on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    /// <summary>
    /// Goes through the getters, so missing collections are created empty rather than met as null.
    /// </summary>
    protected virtual void ClearNavigationProperties() {
    Items.Clear();
    Productos.Clear();
    }
    
        /// <summary>
        /// For each added item, sets its back-reference, starts tracking it if this curve is
        /// tracking, records the addition, and subscribes it to cascade delete. Removed items are
        /// unlinked, recorded as removals, and detached from the cascade.
        /// </summary>
        private void FixupItems(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // Fixup is unnecessary while deserializing
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CurvaTallesItem item in e.NewItems)
                {
                    item.CurvaTalles = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Items", item);
                    }
                    // Subscription happens even when tracking is off, so a later delete still
                    // cascades to items added before tracking began.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CurvaTallesItem item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // reassigned to another curve keeps its new parent.
                    if (ReferenceEquals(item.CurvaTalles, this))
                    {
                        item.CurvaTalles = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Items", item);
                        // An item in the Added state is only dropped from the collection. Any
                        // other removed item is marked deleted, so leaving the collection deletes
                        // it.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupItems, but removed products are only unlinked and recorded, never
        /// marked deleted, and no cascade subscription is made.
        /// </summary>
        private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // Fixup is unnecessary while deserializing
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    item.CurvaTalles = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    if (ReferenceEquals(item.CurvaTalles, this))
                    {
                        item.CurvaTalles = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }

        #endregion
    
        #endregion
    
        #region ISTEntity Methods 
        /// <summary>
        /// A positive ID becomes the hash, truncated to int. For example, ID 42 hashes to 42. An ID
        /// of zero or less falls back to the base hash, so the hash value changes when an ID is
        /// first assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Joins the items' strings with ", " and trims the trailing separator. For example, items
        /// "S" and "M" build "S, M, ", which becomes "S, M". With no items the result is an empty
        /// string, and reading Items here creates the collection if it was null.
        /// </summary>
        public override String ToString()
        {
            string text = string.Empty;
            foreach (CurvaTallesItem p in Items) text += p.ToString() + ", ";
            if (text.Length > 0) text = text.Substring(0, text.Length - 2);

            return text;
        }

        /// <summary>
        /// Equality is whatever ISTEntity.IsEntityEqual defines, reached through an interface cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((ISTEntity)this).IsEntityEqual(obj);
        }
        #endregion
    }

}
