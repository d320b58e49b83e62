/*
 * Holds one product line of a Liquidacion: its key, budget, foreign keys to Liquidacion and
 * Producto, audit fields, row version and a collection of LiquidacionSKU children. Each scalar
 * setter records the old value in the ObjectChangeTracker, assigns, then calls OnPropertyChanged,
 * which moves the object to Modified unless it is Added or Deleted. Navigation setters instead run
 * a fixup that keeps the other side's collection and the matching foreign key in step. While
 * deserializing, IsDeserializing suppresses the fixups and reference clearing until
 * OnDeserializedMethod switches tracking on, and marking the object Deleted clears its references
 * and SKUs.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
namespace MileLio.Entities
{
    /// <summary> 
    /// Objeto que se usa para almacenar la información de los productos de la liquidación.
    ///  
    /// </summary> 
    [DataContract(IsReference=true)]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(LiquidacionSKU))]
    [KnownType(typeof(Liquidacion))]
    public class LiquidacionProducto: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
    
        #region Primitive Properties
    
    
        /// <summary>
        /// Reads the same backing field as IDLiquidacionProducto; the empty private setter discards
        /// anything written to it, so the key can only be changed through IDLiquidacionProducto.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDLiquidacionProducto; }
            private set { }
        }
    
        /// <summary>
        /// Gives the key property's name without an instance; IDPropertyName returns the same
        /// string per instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDLiquidacionProducto"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDLiquidacionProducto"; }
            private set { }
        }
    
        /// <summary>
        /// Both HasOnePropertyID members return true, stating that the key is the single column
        /// IDLiquidacionProducto.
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
        /// Key setter with no original-value recording: once tracking is on, changing the key
        /// throws unless the state is Added. For example, a tracked Unchanged entity with key 5
        /// throws when set to 6, but setting it to 5 again does nothing because the equality check
        /// comes first.
        /// </summary>
        [DataMember]
        public long IDLiquidacionProducto
        {
            get
            {
                return _iDLiquidacionProducto;
            }
            set
            {
                if (_iDLiquidacionProducto != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDLiquidacionProducto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDLiquidacionProducto = value;
                    OnPropertyChanged("IDLiquidacionProducto");
                }
            }
        }
        private long _iDLiquidacionProducto;
    
        [DataMember]
        public decimal? Presupuesto
        {
            get
            {
                return _presupuesto;
            }
            set
            {
                // Lifted comparison on the nullable: null to null is no change, while null to 0
                // counts as a change and is recorded.
                if (_presupuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("Presupuesto", _presupuesto);
                    _presupuesto = value;
                    OnPropertyChanged("Presupuesto");
                }
            }
        }
        private Nullable<decimal> _presupuesto;
    
        [DataMember]
        public long IDProducto
        {
            get
            {
                return _iDProducto;
            }
            set
            {
                // Keeps the foreign key and the loaded Producto consistent. If Producto has
                // another ID, it is set to null, whose fixup removes this line from the old
                // product's LiquidacionesProducto and leaves the key alone. The new value is then
                // stored.
                if (_iDProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    // During deserialization the reference is left untouched, so values read from
                    // the stream are not undone by one another.
                    if (!IsDeserializing)
                    {
                        if (Producto != null && Producto.IDProducto != value)
                        {
                            Producto = null;
                        }
                    }
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
                }
            }
        }
        private long _iDProducto;
    
        [DataMember]
        public long IDLiquidacion
        {
            get
            {
                return _iDLiquidacion;
            }
            set
            {
                // Same rule as IDProducto: a loaded Liquidacion whose key differs from the new
                // value is detached before the value is stored.
                if (_iDLiquidacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDLiquidacion", _iDLiquidacion);
                    if (!IsDeserializing)
                    {
                        if (Liquidacion != null && Liquidacion.IDLiquidacion != value)
                        {
                            Liquidacion = null;
                        }
                    }
                    _iDLiquidacion = value;
                    OnPropertyChanged("IDLiquidacion");
                }
            }
        }
        private long _iDLiquidacion;
    
        /// <summary>
        /// The audit fields below follow the plain pattern: record the original, assign, notify.
        /// The nullable ones compare with lifted operators, so null and a value always differ.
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Compares array references, not contents, so assigning a new array with identical
                // bytes still records an original and marks the object Modified.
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
        public Liquidacion Liquidacion
        {
            get { return _liquidacion; }
            set
            {
                // Only a different reference triggers work. With ManualPropertySet on, the field
                // is assigned with no fixup and no notification, and previousValue is not kept.
                if (!ReferenceEquals(_liquidacion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _liquidacion;
                    _liquidacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupLiquidacion(previousValue);
                        OnNavigationPropertyChanged("Liquidacion");
                    }
                }
            }
        }
        private Liquidacion _liquidacion;
    
        [DataMember]
        public Producto Producto
        {
            get { return _producto; }
            set
            {
                // Same scheme as Liquidacion; FixupProducto updates Producto.LiquidacionesProducto
                // and IDProducto.
                if (!ReferenceEquals(_producto, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _producto;
                    _producto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProducto(previousValue);
                        OnNavigationPropertyChanged("Producto");
                    }
                }
            }
        }
        private Producto _producto;
    
        [DataMember]
        public TrackableCollection<LiquidacionSKU> SKUs
        {
            // Created lazily with FixupSKUs attached, so items added through this collection
            // always get their back-reference set.
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<LiquidacionSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // Swapping the whole collection is rejected while tracking is on, unless
                    // ManualPropertySet is set. The handler is moved from the old collection to
                    // the new one so only the current collection drives fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                    }
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet)    OnNavigationPropertyChanged("SKUs");
                }
            }
        }
        private TrackableCollection<LiquidacionSKU> _sKUs;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are; any other state becomes Modified, even if it
            // already was.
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
        /// Unlike OnPropertyChanged this leaves State alone; reference changes are recorded as
        /// original values by the fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
    
        #region IObjectWithChangeTracker

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first use, so ChangeTracker is never null when read. The
            // setter moves the HandleObjectStateChanging subscription, so only the tracker
            // currently attached reacts to state changes, including one assigned by
            // deserialization.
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
        /// Moving to Deleted clears Liquidacion, Producto and SKUs. The reference fixups remove
        /// this line from its parents' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Meant to be attached to another object's state change: when that object becomes Deleted,
        /// this one is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Determines if this instance is deserializing (using a DataContractSerializer or a XmlSerializer)
        /// </summary>
        // This property is an infrastructure of the T4 template.
        protected bool IsDeserializing { get; private set; }
    
    
        // This method is called when this object is being deserialized using 
        // a DataContractSerializer (over WCF WebServices for instance).
        [OnDeserializing]
        // This method is an infrastructure of the T4 template.
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        // This method is called after this object was deserialized using
        // a DataContractSerializer (over WCF WebServices for instance).
        [OnDeserialized]
        // This method is an infrastructure of the T4 template.
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is reset before tracking is enabled, so later edits run the fixups and are
            // recorded as changes.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        // This method clears the reference navigation properties and the
        // SKUs collection.
        // This method is called when the containing object is marked for deleting.
        // This method is an infrastructure of the T4 template.
        protected virtual void ClearNavigationProperties()
        {
            {
                // Each reference set to null runs its fixup with the old parent as previousValue,
                // which removes this line from that parent's collection and, with tracking on,
                // records the old reference.
                Liquidacion = null;
            }
            {
                Producto = null;
            }
            {
                SKUs.Clear();
            }
        }

        #endregion

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Does nothing during deserialization. Otherwise it detaches this line from the previous
        /// parent, adds it to the new parent's Productos, copies the parent key, and updates the
        /// recorded original reference.
        /// </summary>
        private void FixupLiquidacion(Liquidacion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep the parent collection free of duplicates and avoid removing
            // an item that is not there.
            if (previousValue != null && previousValue.Productos.Contains(this))
            {
                previousValue.Productos.Remove(this);
            }
    
            if (Liquidacion != null)
            {
                if (!Liquidacion.Productos.Contains(this))
                {
                    Liquidacion.Productos.Add(this);
                }
                // Assigning the parent's key here does not null the reference again: the
                // IDLiquidacion setter sees that Liquidacion.IDLiquidacion equals the new value
                // and keeps it.
                if (IDLiquidacion != Liquidacion.IDLiquidacion)
                {
                    IDLiquidacion = Liquidacion.IDLiquidacion;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the entry is dropped so no
                // change is pending. For example, original A, set to B records A; setting back to
                // A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Liquidacion")
                    && (ChangeTracker.OriginalValues["Liquidacion"] == Liquidacion))
                {
                    ChangeTracker.OriginalValues.Remove("Liquidacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Liquidacion", previousValue);
                }
                // A newly attached parent starts tracking too, so its own changes are recorded
                // alongside this one.
                if (Liquidacion != null && !Liquidacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Liquidacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupLiquidacion, using Producto.LiquidacionesProducto, IDProducto and the
        /// original-value key "Producto".
        /// </summary>
        private void FixupProducto(Producto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.LiquidacionesProducto.Contains(this))
            {
                previousValue.LiquidacionesProducto.Remove(this);
            }
    
            if (Producto != null)
            {
                if (!Producto.LiquidacionesProducto.Contains(this))
                {
                    Producto.LiquidacionesProducto.Add(this);
                }
                if (IDProducto != Producto.IDProducto)
                {
                    IDProducto = Producto.IDProducto;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Producto")
                    && (ChangeTracker.OriginalValues["Producto"] == Producto))
                {
                    ChangeTracker.OriginalValues.Remove("Producto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Producto", previousValue);
                }
                if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Producto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps each LiquidacionSKU's LiquidacionProducto reference in step with this collection
        /// and, when tracking is on, records additions and removals under "SKUs".
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (LiquidacionSKU item in e.NewItems)
                {
                    // Added items point back to this line; with tracking on they start tracking
                    // before the addition is recorded, so the child's own changes are also
                    // captured.
                    item.LiquidacionProducto = this;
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
                foreach (LiquidacionSKU item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another LiquidacionProducto keeps its new parent.
                    if (ReferenceEquals(item.LiquidacionProducto, this))
                    {
                        item.LiquidacionProducto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive key is used as the hash, for example ID 42 gives 42. An unsaved line with key
        /// 0 or less falls back to the reference-based hash. The cast keeps the low 32 bits, so ID
        /// 4294967338 also gives 42.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
    
            return base.GetHashCode();
        }
    }
}
