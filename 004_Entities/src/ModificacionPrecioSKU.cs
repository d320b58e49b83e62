/*
 * Self-tracking entity for a price modification that ties one SKUEmpresa to one ListaPrecio and
 * holds decimal ValorNuevo and ValorAnterior plus audit fields. Each scalar setter records the old
 * value in the ObjectChangeTracker before assigning, then calls OnPropertyChanged, which moves the
 * state to Modified unless it is Added or Deleted. The navigation setters run the Fixup methods.
 * These keep the parents' inverse collections and the foreign key IDs in step, and log original
 * references while tracking is on. The serialization callbacks suspend fixup through
 * IsDeserializing and then switch tracking on. A move to the Deleted state clears both references,
 * which detaches the entity from its parents.
 */
namespace MileLio.Entities
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;


    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so the cycle between this
    /// entity and the parent collections that contain it serializes without endless recursion.
    /// KnownType lets the related types appear in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(ListaPrecio))]
    public class ModificacionPrecioSKU : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        [DataMember]
        static public string StaticIDPropertyName
        {
            get { return "IDModificacionPrecioSKU"; }
        }

        /// <summary>
        /// The empty private setter only gives the serializer a member to write to, and any
        /// incoming value is discarded.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDModificacionPrecioSKU"; }
            private set { }
        }

        [DataMember]
        static public bool StaticHasOnePropertyID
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
        /// ID is a read-only alias for the key and is the value GetHashCode relies on.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return this.IDModificacionPrecioSKU; }
            private set { }
        }
        
        [DataMember]
        public long IDModificacionPrecioSKU
        {
            get { return _iDModificacionPrecioSKU; }
            set
            {
                // A key change is allowed only while tracking is off or the entity is Added,
                // otherwise it throws. Unlike other properties, no original value is recorded for
                // the key.
                if (_iDModificacionPrecioSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDModificacionPrecioSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDModificacionPrecioSKU = value;
                    OnPropertyChanged("IDModificacionPrecioSKU");
                }
            }
        }
        private long _iDModificacionPrecioSKU;
    
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                // The inequality guard keeps a same-value assignment from marking the entity
                // Modified. For strings, != compares content, not reference.
                if (_descripcion != value)
                {
                    // The old value must be recorded before the field is overwritten, or the
                    // tracker would capture the new one.
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
        [DataMember]
        public decimal ValorNuevo
        {
            get { return _valorNuevo; }
            set
            {
                if (_valorNuevo != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorNuevo", _valorNuevo);
                    _valorNuevo = value;
                    OnPropertyChanged("ValorNuevo");
                }
            }
        }
        private decimal _valorNuevo;
    
        [DataMember]
        public decimal ValorAnterior
        {
            get { return _valorAnterior; }
            set
            {
                if (_valorAnterior != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorAnterior", _valorAnterior);
                    _valorAnterior = value;
                    OnPropertyChanged("ValorAnterior");
                }
            }
        }
        private decimal _valorAnterior;
    
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Outside deserialization, a loaded SKUEmpresa whose own ID differs from the
                    // new key is dropped so reference and key cannot disagree. Example: SKUEmpresa
                    // has IDSKUEmpresa 5 and the key is set to 7, so SKUEmpresa becomes null,
                    // FixupSKUEmpresa removes this from that parent's collection, and then the
                    // field becomes 7.
                    if (!IsDeserializing)
                    {
                        if (this.SKUEmpresa != null && this.SKUEmpresa.IDSKUEmpresa != value)
                        {
                            this.SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // During deserialization the navigation members arrive in no guaranteed order,
                    // so the key is stored without touching ListaPrecio.
                    if (!IsDeserializing)
                    {
                        if (this.ListaPrecio != null && this.ListaPrecio.IDListaPrecio != value)
                        {
                            this.ListaPrecio = null;
                        }
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        private long _iDListaPrecio;
    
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
    
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // The lifted != treats null versus a value as a change, and null versus null as no
                // change.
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
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a different array with identical
                // bytes still records the original and marks the entity Modified.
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
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                // Only a different instance counts as a change. While ManualPropertySet is true,
                // the field is stored without fixup or notification.
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaPrecio;
                    _listaPrecio = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecio(previousValue);
                        OnNavigationPropertyChanged("ListaPrecio");
                    }
                }
            }
        }
        private ListaPrecio _listaPrecio;
    
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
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

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted are left as they are, so a pending insert or delete is not turned into
        /// an update.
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
        /// Reference changes only raise the event and do not set Modified here; the fixup methods
        /// record them in OriginalValues instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface.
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
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The getter creates a tracker on first use, so callers never see null from it.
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
                // Swapping trackers moves the state-change subscription, so the old tracker can no
                // longer clear this entity's references. After null is assigned, the next get
                // builds a fresh tracker.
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
    
        /// <summary>
        /// Clearing the references on delete routes through the setters, which remove this entity
        /// from the parents' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When subscribed to another object's ObjectStateChanging, that object's move to Deleted
        /// marks this entity deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. It suppresses fixup
        /// and the key setters' reference clearing.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized entity always comes back tracked, so from then on key changes throw
            // unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // When ManualPropertySet is false, each null assignment runs fixup. The foreign key
            // values are kept, because fixup copies keys only from a non-null reference.
            ListaPrecio = null;
            SKUEmpresa = null;
        }

        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Fixup order is to detach from the old parent's collection, attach to the new one, copy
        /// its key, and then log the change. The Contains checks keep the collections free of
        /// duplicates.
        /// </summary>
        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ModificacionesPreciosSKU.Contains(this))
            {
                previousValue.ModificacionesPreciosSKU.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                if (!ListaPrecio.ModificacionesPreciosSKU.Contains(this))
                {
                    ListaPrecio.ModificacionesPreciosSKU.Add(this);
                }
                // The key is copied through the property, so it is also recorded and marks
                // Modified. The setter's mismatch check does not null ListaPrecio because the IDs
                // now match.
                if (IDListaPrecio != ListaPrecio.IDListaPrecio)
                {
                    IDListaPrecio = ListaPrecio.IDListaPrecio;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The stored original and the current value are compared by reference. Setting A
                // to B records A; setting B back to A finds the original equal to the current
                // value and removes the entry, which cancels the change.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio")
                    && (ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                // A newly attached parent that is not yet tracked starts tracking, so tracking
                // spreads through the graph.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }

    
        /// <summary>
        /// This mirrors FixupListaPrecio for SKUEmpresa, using its ModificacionesPrecios collection
        /// and the IDSKUEmpresa key.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ModificacionesPrecios.Contains(this))
            {
                previousValue.ModificacionesPrecios.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.ModificacionesPrecios.Contains(this))
                {
                    SKUEmpresa.ModificacionesPrecios.Add(this);
                }
                if (IDSKUEmpresa != SKUEmpresa.IDSKUEmpresa)
                {
                    IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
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

        #endregion

        #region Methods

        public override int GetHashCode()
        {
           // A saved entity hashes by its key cast to int; in the default unchecked context
           // 4294967301 becomes 5. With an ID of zero or less it falls back to the reference hash,
           // so the hash changes once a key is assigned. An unsaved entity should not stay in a
           // hash-based collection across that change.
           if(ID > 0)
              return (int)ID;             
           else
              return base.GetHashCode();
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Callers receive null, not an empty list, and must handle that.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;	
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual, and GetHashCode above is the matching half of
        /// that contract.
        /// </summary>
        public override bool Equals(object o)
        {
           return this.IsEntityEqual(o);
        }

        #endregion

    }
}
