/*
 * ProductoRestriccion is a self-tracking entity that ties a Producto to an optional Sucursal and
 * an optional ClienteMayorista, and carries audit columns and a row version. Each scalar setter
 * records the old value in the ObjectChangeTracker and then calls OnPropertyChanged, which marks
 * the entity Modified unless it is Added or Deleted. Each navigation setter runs a Fixup method.
 * The Fixup method keeps the related entity's inverse collection in step, copies that entity's key
 * into the matching foreign-key property, and records the original reference. While
 * deserialization is in progress, the IsDeserializing flag suppresses that fixup. A change of
 * state to Deleted clears all three navigation properties.
 */
namespace MileLio.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    
    [DataContract(IsReference=true)]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(ClienteMayorista))]
    public partial class ProductoRestriccion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// The private setter is empty, so any value written here, including one written during
        /// deserialization, is discarded; the key itself travels through IDProdRestriccion.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDProdRestriccion; }
            private set { }
        }
    
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDProdRestriccion"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDProdRestriccion";}
            private set { }
        }
    
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
    
        /// <summary>
        /// The private setter is empty, so a deserialized value is discarded and the getter keeps
        /// reflecting StaticHasOnePropertyID.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return StaticHasOnePropertyID; }
            private set { }
        }
        
    	/// <summary>
    	/// The key can change only while tracking is off or the entity is Added; for example, a
    	/// tracked entity in any other state throws, while a new Added one can be renumbered.
    	/// Unlike the other scalars, the key's old value is never recorded as an original value.
    	/// </summary>
    	[DataMember]
        public long IDProdRestriccion
        {
            get
            {
                return _iDProdRestriccion;
            }
            set
            {
                if (_iDProdRestriccion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDProdRestriccion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDProdRestriccion = value;
                    OnPropertyChanged("IDProdRestriccion");
                }
            }
        }
        private long _iDProdRestriccion;
    
    	[DataMember]
        public long IDProducto
        {
            get
            {
                return _iDProducto;
            }
            set
            {
                if (_iDProducto != value)
                {
                    // The old value is recorded before the field changes. If a loaded Producto no
                    // longer matches the new key, the reference is dropped so that key and object
                    // do not disagree. Dropping it runs FixupProducto with a null Producto, which
                    // leaves IDProducto alone, so this setter is not re-entered.
                    ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    // During deserialization the key and the navigation object can arrive in
                    // either order, so the mismatch check is skipped.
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
        public Nullable<long> IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            set
            {
                if (_iDSucursal != value)
                {
                    // Clearing a mismatched Sucursal runs FixupSucursal, which sets IDSucursal to
                    // null through this same setter. The assignment below then stores the
                    // requested value. For example, changing 3 to 5 passes briefly through null
                    // and ends at 5.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private Nullable<long> _iDSucursal;
    
    	[DataMember]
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
                    // As with IDSucursal, clearing a mismatched ClienteMayorista briefly nulls
                    // IDCliente through FixupClienteMayorista before the requested value is stored
                    // below.
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (ClienteMayorista != null && ClienteMayorista.IDCliente != value)
                        {
                            ClienteMayorista = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private Nullable<long> _iDCliente;
    
    	[DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
            set
            {
                // Audit fields have no related object, so they only record the old value and raise
                // the change.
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
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still counts as a change and marks the entity Modified.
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
        public ClienteMayorista ClienteMayorista
        {
            get { return _clienteMayorista; }
            set
            {
                if (!ReferenceEquals(_clienteMayorista, value))
                {
                    // When ManualPropertySet is on, only the field is assigned: no previous value
                    // is kept, the inverse collection and key are not touched, and no event is
                    // raised.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _clienteMayorista;
                    _clienteMayorista = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupClienteMayorista(previousValue);
                        // A navigation change raises an event but does not itself mark the entity
                        // Modified; that happens through the foreign-key setter that the fixup
                        // calls.
                        OnNavigationPropertyChanged("ClienteMayorista");
                    }
                }
            }
        }
        private ClienteMayorista _clienteMayorista;
    
    	[DataMember]
        public Producto Producto
        {
            get { return _producto; }
            set
            {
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
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Only an entity in a state other than Added or Deleted moves to Modified, so a new entity
        /// stays Added and a deleted one stays Deleted; subscribers are notified afterwards in
        /// every case.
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
        /// The event is implemented explicitly, so callers subscribe through an
        /// INotifyPropertyChanged reference and handlers are kept in the private delegate below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
    	/// <summary>
    	/// The getter creates a tracker on first use and subscribes to it, so it never returns
    	/// null. Even after the setter stores null, the next read builds a fresh tracker.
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
            // The handler moves from the old tracker to the new one, so only the current tracker's
            // state changes reach this entity.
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
        
        /// <summary>
        /// Moving to Deleted clears the navigation properties. Through the fixups, this removes the
        /// entity from the related collections and nulls IDSucursal and IDCliente; IDProducto keeps
        /// its value.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup
        
        /// <summary>
        /// Intended as a handler on another object's state-change event; when that object moves to
        /// Deleted, this entity is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The flag is set before any member is populated, so the key setters and the Fixup methods
        /// skip their cross-checks until deserialization finishes.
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
            // Tracking is switched on only after all members are restored, so the deserialized
            // values themselves are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Each assignment goes through its setter and therefore through its Fixup method, unless
        /// ManualPropertySet is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ClienteMayorista = null;
            Producto = null;
            Sucursal = null;
        }
    
        /// <summary>
        /// No caller shown passes skipKeys, so clearing the reference always nulls IDCliente.
        /// </summary>
        private void FixupClienteMayorista(ClienteMayorista previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // The entity leaves the previous owner's collection before it joins the new one; the
            // Contains checks keep it from being added twice if the collection calls back into
            // this setter.
            if (previousValue != null && previousValue.ProductosRestricciones.Contains(this))
            {
                previousValue.ProductosRestricciones.Remove(this);
            }
            
            if (ClienteMayorista != null)
            {
                if (!ClienteMayorista.ProductosRestricciones.Contains(this))
                {
                    ClienteMayorista.ProductosRestricciones.Add(this);
                }
                IDCliente = ClienteMayorista.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to its recorded original, the entry is removed because
                // there is no net change. For example, A set to B records A; setting it back to A
                // deletes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ClienteMayorista")
                    && ChangeTracker.OriginalValues["ClienteMayorista"] == ClienteMayorista)
                {
                    ChangeTracker.OriginalValues.Remove("ClienteMayorista");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ClienteMayorista", previousValue);
                }
                // Tracking is started on the newly attached related entity so that later edits to
                // it are recorded.
                if (ClienteMayorista != null && !ClienteMayorista.ChangeTracker.ChangeTrackingEnabled)
                {
                    ClienteMayorista.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// There is no skipKeys flag and no else branch here: IDProducto is a non-nullable long, so
        /// clearing Producto leaves the key at its last value.
        /// </summary>
        private void FixupProducto(Producto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Restricciones.Contains(this))
            {
                previousValue.Restricciones.Remove(this);
            }
            
            if (Producto != null)
            {
                if (!Producto.Restricciones.Contains(this))
                {
                    Producto.Restricciones.Add(this);
                }
                IDProducto = Producto.IDProducto;
            }
            
            // The original-value bookkeeping and related-entity tracking work the same way as in
            // FixupClienteMayorista, keyed by "Producto".
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Producto")
                    && ChangeTracker.OriginalValues["Producto"] == Producto)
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
        /// Same steps as FixupClienteMayorista, applied to Sucursal, its RestriccionesProductos
        /// collection and the nullable IDSucursal.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.RestriccionesProductos.Contains(this))
            {
                previousValue.RestriccionesProductos.Remove(this);
            }
            
            if (Sucursal != null)
            {
                if (!Sucursal.RestriccionesProductos.Contains(this))
                {
                    Sucursal.RestriccionesProductos.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursal = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        #endregion

        #region HashCode
        public override int GetHashCode()
        {
              // A positive key gives the hash directly; an entity without one, such as a new
              // entity with ID 0, falls back to the default hash. The hash therefore differs
              // before and after a positive key is assigned.
              if(ID > 0)
                return (int)ID;
              return base.GetHashCode();
        }

        #endregion

    }
}
