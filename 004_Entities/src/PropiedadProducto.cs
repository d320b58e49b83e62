/*
 * Holds one named value (Nombre and Valor) with audit fields, three optional numbers, three
 * optional strings and a row version, and links it to collections of ProductoEmpresa and
 * SKUEmpresa. Each scalar setter passes the old value to the shared ObjectChangeTracker and then
 * calls OnPropertyChanged, which moves the object to Modified unless it is Added or Deleted.
 * Changes to either collection run a fixup handler that keeps the linked item's Propiedades
 * collection in step and, when tracking is on, records the addition or removal. During
 * deserialization the fixups are skipped, and tracking is switched on once deserialization ends.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Specialized;
    using System.Linq;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions.Validation;

    /// <summary>
    /// IsReference keeps object identity when serializing, so this entity and the linked items that
    /// point back at it are written once and not looped; the KnownType entries let the serializer
    /// accept those two types in the navigation collections.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(ProductoEmpresa))]
    [KnownType(typeof(SKUEmpresa))]
    public class PropiedadProducto : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same backing field as IDPropiedadProducto; the empty private setter gives the
        /// serializer a setter while leaving the key unchanged.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPropiedadProducto; }
            private set { }
        }
        private long _iDPropiedadProducto;
        /// <summary>
        /// Returns the name of the key property, so callers can find it without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDPropiedadProducto"; }
        }
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDPropiedadProducto"; }
            private set { }
        }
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
        public long IDPropiedadProducto
        {
            get
            {
                return _iDPropiedadProducto;
            }
            set
            {
                if (_iDPropiedadProducto != value)
                {
                    // Key changes are refused once tracking is on, unless the object is still
                    // Added; for example, a deserialized object has tracking on and state
                    // Unchanged, so assigning a new key throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDPropiedadProducto" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other setters, no original value is recorded for the key.
                    _iDPropiedadProducto = value;
                    OnPropertyChanged("IDPropiedadProducto");
                }
            }
        }
        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                // Equal values return early, so assigning the current value neither records an
                // original value nor marks the object Modified.
                if (_nombre != value)
                {
                    // The old value is handed to the tracker before the field is overwritten;
                    // after the assignment it would be lost.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _valor;
        [DataMember]
        public string Valor
        {
            get
            {
                return _valor;
            }
            set
            {
                if (_valor != value)
                {
                    ChangeTracker.RecordOriginalValue("Valor", _valor);
                    _valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
        private long _usrCreacion;
        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
            set
            {
                // A long comparison, so setting 0 over 0 changes nothing.
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private System.DateTime _fechaCreacion;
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
        private Nullable<long> _usrModificacion;
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
            set
            {
                // Nullable comparison treats two nulls as equal and null against any number as
                // different, so clearing a set user to null counts as a change.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<System.DateTime> _fechaModificacion;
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
        private Nullable<double> _dato1;
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // Nullable double comparison follows double rules: NaN is never equal to NaN, so
                // assigning NaN over NaN records an original value and raises the change every
                // time.
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato2;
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
        private Nullable<double> _dato3;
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
        private string _dato4;
        [DataMember]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
            set
            {
                // String inequality compares contents, so a new string with the same characters is
                // not a change.
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato5;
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
        private string _dato6;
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
        private byte[] _rowVersion;
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays are compared by reference, so a new array with the same bytes still
                // counts as a change and is recorded.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

        #endregion

        #region Navigation Properties
    
        private TrackableCollection<ProductoEmpresa> _productosEmpresa;
        [DataMember]
        public TrackableCollection<ProductoEmpresa> ProductosEmpresa
        {
            get
            {
                // Created on first read, and the fixup handler is attached at once so that every
                // later Add or Remove on it keeps the reverse links in step.
                if (_productosEmpresa == null)
                {
                    _productosEmpresa = new TrackableCollection<ProductoEmpresa>();
                    _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                }
                return _productosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_productosEmpresa, value))
                {
                    // Swapping the whole collection is allowed only when tracking is off or the
                    // tracker's ManualPropertySet flag is set; otherwise the change would bypass
                    // the per-item recording done by the fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is taken off the old collection first, so edits to the detached
                    // collection no longer touch this entity.
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged -= FixupProductosEmpresa;
                    }
                    _productosEmpresa = value;
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                    }
                    // Only raises the notification; replacing a collection does not move the
                    // object to Modified.
                    if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("ProductosEmpresa");
                }
            }
        }
    
        private TrackableCollection<SKUEmpresa> _sKUsEmpresa;
        [DataMember]
        public TrackableCollection<SKUEmpresa> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                return _sKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUsEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                    }
                    _sKUsEmpresa = value;
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }

        #endregion

        #region ChangeTracking
    
        #region Change Tracking
    
        /// <summary>
        /// The first scalar change on an Unchanged object sets it to Modified; Added and Deleted
        /// are kept so a new object is still inserted and a deleted one still removed.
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
    
        /// <summary>
        /// Navigation changes only notify listeners and leave the tracked state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #endregion
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Implemented explicitly, so handlers are attached through an INotifyPropertyChanged
        /// reference and are kept in the private _propertyChanged event.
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
    
        #region ChangeTracking Methods
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Reading the tracker creates one on demand, which is why setters and
            // OnPropertyChanged can use it without a null check.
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
                // The state-change handler is moved from the old tracker to the new one, so only
                // the current tracker can trigger ClearNavigationProperties.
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
        /// When this object becomes Deleted, both collections are emptied so it is no longer linked
        /// to any product or SKU entry.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Internal so another entity can subscribe it to its own state changes; when that entity
        /// turns Deleted, this one is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        bool _isDeserializing;
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
        /// <summary>
        /// Set before the serializer fills the collections, so the fixup handlers return early and
        /// do not add this entity to linked items again or record the restored items as new
        /// changes.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after all members are restored, so restoring values does not
            // count as edits; from then on key changes throw.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Uses the getters, so collections that were never read are created and then emptied.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ProductosEmpresa.Clear();
            SKUsEmpresa.Clear();
        }

        #endregion
    
        #region Association Fixup
    
        private void FixupProductosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, the serializer rebuilds both sides itself, so the fixup would
            // only add duplicates or false change records.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    // The Contains check keeps the linked item from holding this entity twice, for
                    // example when the add began on the item's side.
                    if (!item.Propiedades.Contains(this))
                    {
                        item.Propiedades.Add(this);
                    }
    
                    // With tracking on, a newly linked item is made to track too, so its own edits
                    // are recorded alongside this addition.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }
    
            // A replace event carries both NewItems and OldItems, so both branches can run for one
            // change.
            if (e.OldItems != null)
            {
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    // Removing the back-reference keeps the linked item from still listing this
                    // entity after it leaves the collection.
                    if (item.Propiedades.Contains(this))
                    {
                        item.Propiedades.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupProductosEmpresa, applied to the SKU collection and recorded under
        /// "SKUsEmpresa".
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SKUEmpresa item in e.NewItems)
                {
                    // As with products, the Contains check keeps the SKU entry from listing this
                    // entity twice.
                    if (!item.Propiedades.Contains(this))
                    {
                        item.Propiedades.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // The SKU entry starts tracking only when this entity is tracking and
                            // the entry was not already tracking.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SKUEmpresa item in e.OldItems)
                {
                    if (item.Propiedades.Contains(this))
                    {
                        item.Propiedades.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }
        }

        #endregion
    
        #endregion
    
        public override int GetHashCode()
        {
         // A positive ID is cast to int, so large IDs wrap, for example 4294967297 becomes 1; an
         // unsaved entity with ID 0 uses the reference hash, so its hash changes once a key is
         // assigned.
         if (this.ID > 0) return (int)this.ID; else return base.GetHashCode();
        }

        /// <summary>
        /// No unique-key constraints are declared for this entity; callers receive null, not an
        /// empty list.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Trims Nombre and Valor before checking them; because the trim goes through the setters,
        /// a value that changes, such as " Color " to "Color", is recorded as a modification.
        /// </summary>
        public void Validate()
        {
            Nombre      = StringUtils.TrimOrEmpty(Nombre);
            Valor       = StringUtils.TrimOrEmpty(Valor);
            
            
            // A name that is null, empty or only whitespace before trimming fails here; Nombre is
            // checked before Valor, so when both are empty the exception names Nombre.
            if ( string.IsNullOrEmpty( Nombre ) )     throw new InvalidPropertyValueException( this, "Nombre" );
            if ( string.IsNullOrEmpty( Valor ) )      throw new InvalidPropertyValueException( this, "Valor" );
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // String concatenation turns a null into an empty string, so Nombre "Color" with Valor
            // "Rojo" gives "Color - Rojo", and a null Nombre gives " - Rojo".
            return Nombre + " - " + Valor;
        }
    }
}
