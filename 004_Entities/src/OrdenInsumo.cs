/*
 * Represents one input line of an order: a quantity, foreign keys to an order and a company SKU,
 * audit fields and a row version, and it keeps itself consistent with its related objects. Most
 * scalar setters hand the old value to the ObjectChangeTracker and then call OnPropertyChanged,
 * which also moves an unchanged entity into the Modified state. Assigning Orden or SKUEmpresa runs
 * a fixup that moves this entity between the related objects' collections and copies their key
 * into the foreign key. Adding to or removing from InsumosConsumidos sets or clears each item's
 * back reference. While data-contract deserialization runs, IsDeserializing suppresses every
 * fixup, and tracking is switched on when it ends.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Orden))]
    [KnownType(typeof(OrdenInsumoConsumido))]
    [KnownType(typeof(SKUEmpresa))]
    public partial class OrdenInsumo : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Read-only alias of the key that shares the _iDOrdenInsumo field with IDOrdenInsumo; its
        /// private setter writes the field directly, so it skips the key-change check and raises no
        /// notification.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDOrdenInsumo; }
            private set { _iDOrdenInsumo = value; }
        }

        /// <summary>
        /// Names the key property as a string for callers that work on entities generically; the
        /// static and instance forms return the same text.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName {
            get { return "IDOrdenInsumo"; }
        }

        [DataMember]
        public string IDPropertyName {
            get { return "IDOrdenInsumo"; }
            // The empty private setter discards any assigned value, so the name can never differ
            // from the getter's constant.
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID {
            get { return true; }
        }

        /// <summary>
        /// Together with the property names above, this states that the key is a single column.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID {
            get { return true; }
            private set { }
        }

    
    	/// <summary>
    	/// The key may change only while tracking is off or the entity is still Added; otherwise
    	/// the setter throws. Unlike the other scalars, no original value is recorded, and in the
    	/// Added state OnPropertyChanged leaves the state as it is.
    	/// </summary>
    	[DataMember]
        public long IDOrdenInsumo
        {
            get { return _iDOrdenInsumo; }
            set
            {
                if (_iDOrdenInsumo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDOrdenInsumo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDOrdenInsumo = value;
                    OnPropertyChanged("IDOrdenInsumo");
                }
            }
        }
        private long _iDOrdenInsumo;

        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                // Plain double equality: assigning the same value records nothing and raises no
                // event.
                if (_cantidad != value)
                {
                    // Called before the field is overwritten, so the tracker receives the value
                    // being replaced.
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;

        [DataMember]
        public long IDOrden
        {
            get { return _iDOrden; }
            set
            {
                if (_iDOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("IDOrden", _iDOrden);
                    // While deserializing, the Orden reference may be restored before or after
                    // this key, so the consistency check below is skipped.
                    if (!IsDeserializing)
                    {
                        // Drops a loaded Orden whose key disagrees with the new foreign key, so
                        // the key and the reference never name different orders. For example, if
                        // Orden.IDOrden is 5 and IDOrden is set to 7, Orden becomes null.
                        // FixupOrden then removes this entity from the old order's Insumos and
                        // leaves the key alone, after which the field becomes 7.
                        if (Orden != null && Orden.IDOrden != value)
                        {
                            Orden = null;
                        }
                    }
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
                }
            }
        }
        private long _iDOrden;

        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Same rule as for IDOrden: a mismatching SKUEmpresa reference is dropped
                    // unless the object is being deserialized.
                    if (!IsDeserializing)
                    {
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
        /// The creation and modification audit fields are tracked like any other scalar; the
        /// modification pair is nullable for rows that have never been edited.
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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // This compares array references, not contents: assigning a new array with the
                // same bytes still records a change and marks the entity Modified.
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

    	[DataMember]
        public Orden Orden
        {
            get { return _orden; }
            set
            {
                // When ManualPropertySet is true, only the field is assigned: there is no fixup,
                // no notification and no previous value to keep.
                if (!ReferenceEquals(_orden, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _orden : null;
                    _orden = value;
                    // The fixup keeps the other side in step: it leaves the old order's Insumos,
                    // joins the new one's and copies the new order's key into IDOrden.
                    if(!ChangeTracker.ManualPropertySet) 
                    	FixupOrden(previousValue);
                	if (!ChangeTracker.ManualPropertySet) 
                    	 OnNavigationPropertyChanged("Orden");
                }
            }
        }
        private Orden _orden;
	
    	[DataMember]
        public TrackableCollection<OrdenInsumoConsumido> InsumosConsumidos
        {
            get
            {
                // Created lazily with the fixup handler attached, so items added to a fresh
                // collection get their back reference.
                if (_insumosConsumidos == null)
                {
                    _insumosConsumidos = new TrackableCollection<OrdenInsumoConsumido>();
                    _insumosConsumidos.CollectionChanged += FixupInsumosConsumidos;
                }
                return _insumosConsumidos;
            }
            set
            {
                if (!ReferenceEquals(_insumosConsumidos, value))
                {
                    // Swapping the whole collection is allowed only while tracking is off or
                    // ManualPropertySet is true.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so only the
                    // current collection drives fixups. Items already inside the new collection
                    // raise no event and get no fixup.
                    if (_insumosConsumidos != null)
                    {
                        _insumosConsumidos.CollectionChanged -= FixupInsumosConsumidos;
                    }
                    _insumosConsumidos = value;
                    if (_insumosConsumidos != null)
                    {
                        _insumosConsumidos.CollectionChanged += FixupInsumosConsumidos;
                    }
                	if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("InsumosConsumidos");
                }
            }
        }
        private TrackableCollection<OrdenInsumoConsumido> _insumosConsumidos;

    	[DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _sKUEmpresa : null;
                    _sKUEmpresa = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    	FixupSKUEmpresa(previousValue);
                	if (!ChangeTracker.ManualPropertySet) 
                    	 OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
        #endregion
    
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted keep their state, because an insert or delete already covers the
            // change; Unchanged and Modified become Modified.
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
        /// Unlike OnPropertyChanged, this leaves the state alone; reference changes are recorded as
        /// original values inside the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscribers are kept out of serialization, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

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

        [DataMember]		
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first access, so any setter that touches ChangeTracker on a new entity
            // creates one and wires the state handler.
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
                // Moves the state handler to the assigned tracker, for example the one restored by
                // deserialization, so the old tracker no longer triggers
                // ClearNavigationProperties.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move into Deleted matters: the entity then lets go of its order, SKU and
            // consumed items.
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties(); 
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Other state changes of the principal are ignored; only its deletion is passed on to
            // this entity.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Association Fixup

        /// <summary>
        /// True only between the two serialization callbacks below; setters and fixups check it so
        /// they don't reach into related objects that may be half built.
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
            // Once the graph is complete, tracking starts, so later edits are recorded as original
            // values and collection changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each assignment below goes through its setter, so the related objects' collections drop
        /// this entity. Clear's effect on the consumed items depends on which items the collection
        /// reports in OldItems.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Orden = null;
            InsumosConsumidos.Clear();
            SKUEmpresa = null;
        }

        private void FixupOrden(Orden previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization should leave fixup to be done at the end of deserialization
                return;
            }

            // Leaves the old order's collection first, so one entity is never listed under two
            // orders.
            if (previousValue != null && previousValue.Insumos.Contains(this))
            {
                previousValue.Insumos.Remove(this);
            }

            if (Orden != null)
            {
                // The Contains check stops a duplicate entry when the order's collection already
                // holds this entity.
                if (!Orden.Insumos.Contains(this))
                {
                    Orden.Insumos.Add(this);
                }
								// Re-enters the IDOrden setter, which keeps Orden because the keys
								// now match. When Orden is null, the foreign key keeps its old
								// value.
								IDOrden = Orden.IDOrden;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to its recorded original, the entry is removed so the
                // association no longer counts as changed; otherwise the value being replaced is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Orden")
                    && ChangeTracker.OriginalValues["Orden"] == Orden)
                {
                    // Original value is the same as current value, don't record the change.
                    ChangeTracker.OriginalValues.Remove("Orden");
                }
                else
	            {
                    ChangeTracker.RecordOriginalValue("Orden", previousValue);
                }
                // A newly attached order that isn't tracked yet starts tracking, so its later
                // changes are recorded as well.
                if (Orden != null && !Orden.ChangeTracker.ChangeTrackingEnabled)
                {
                    Orden.StartTracking();
                }
            }
        }
        /// <summary>
        /// Mirrors FixupOrden for the SKU: moves this entity between InsumosOrden collections,
        /// copies IDSKUEmpresa and records the original reference.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization should leave fixup to be done at the end of deserialization
                return;
            }

            if (previousValue != null && previousValue.InsumosOrden.Contains(this))
            {
                previousValue.InsumosOrden.Remove(this);
            }

            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.InsumosOrden.Contains(this))
                {
                    SKUEmpresa.InsumosOrden.Add(this);
                }
								// Re-entering IDSKUEmpresa with a matching key leaves SKUEmpresa
								// in place; a null SKU leaves the key unchanged.
								IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                {
                    // Original value is the same as current value, don't record the change.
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
        private void FixupInsumosConsumidos(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // Deserialization should leave fixup to be done at the end of deserialization
                return;
            }

            if (e.NewItems != null)
            {
                foreach (OrdenInsumoConsumido item in e.NewItems)
                {
                    // Points each new item back at this entity; the item's own setter handles its
                    // side of the association.
                    item.Insumo = this;

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Added items are brought under tracking before the addition is recorded
                        // against this entity.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("InsumosConsumidos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (OrdenInsumoConsumido item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, so an item that
                    // has already moved to another OrdenInsumo keeps its new owner.
                    if (ReferenceEquals(item.Insumo, this))
                    {
                        item.Insumo = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InsumosConsumidos", item);
                    }
                }
            }
        }

        public override int GetHashCode()
        {
            // A saved entity hashes by its key. For example, ID 42 gives 42, and in the default
            // unchecked context 4294967297 wraps to 1. An unsaved entity with ID 0 falls back to
            // the object's default hash.
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
        #endregion
    }
}
