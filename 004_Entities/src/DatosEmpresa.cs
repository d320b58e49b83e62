/*
 * Defines a self-tracking entity for company data that records its own edits and keeps both ends
 * of its relationships in step. Scalar setters ignore equal values, save the prior value in the
 * ObjectChangeTracker and raise PropertyChanged, which also moves the state to Modified.
 * Navigation setters and the CollectionChanged handlers wired to the three collections run the
 * Fixup methods. These set or clear the back-reference on related entities, record additions and
 * removals, and hook child entities to this tracker's ObjectStateChanging so a delete here can
 * cascade. A deserialization flag, set and cleared by the DataContract callbacks, suspends all
 * fixup while the serializer rebuilds the graph; tracking is switched on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write shared and circular references once,
    /// which the two-way links between this entity and its related entities need. The KnownType
    /// list lets the serializer accept those related types in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(DatosEmpresaDireccion))]
    [KnownType(typeof(Proveedor))]
    [KnownType(typeof(DatosEmpresaContacto))]
    [KnownType(typeof(ClienteMayorista))]
    public class DatosEmpresa : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    /// <summary>
    /// Read-only view of the same key field as IDDatosEmpresa; its private setter writes the field
    /// directly, skipping the key-change check and change notification.
    /// </summary>
    [DataMember]
        public long ID
        {
            get
            {
                return _iDDatosEmpresa;
            }
            private set
            {
                _iDDatosEmpresa = value;
            }
        }
    /// <summary>
    /// Name of the key property for callers that have no instance; it matches the instance
    /// IDPropertyName.
    /// </summary>
    [DataMember]
		public static string StaticIDPropertyName
		{ 
			get
			{			
				return "IDDatosEmpresa";
			}
		}
    /// <summary>
    /// The empty private setter discards any value, so the name stays the same literal whatever a
    /// serializer writes to it.
    /// </summary>
    [DataMember]
		public string IDPropertyName
		{			
			get
			{			
				return "IDDatosEmpresa";
			}
			private set
			{
			}
		}
    /// <summary>
    /// True because the key is the single property IDDatosEmpresa; HasOnePropertyID reports the
    /// same for an instance.
    /// </summary>
    [DataMember]
		public static bool StaticHasOnePropertyID
		{
			get
			{
				return true;
			}
		}
    [DataMember]
		public bool HasOnePropertyID
		{
			get
			{
				return true;
			}
			private set
			{
			}
		}
    /// <summary>
    /// Primary key setter; unlike the other scalar setters it records no original value, since a
    /// key may only change before the entity is tracked or while it is still Added.
    /// </summary>
    [DataMember]
        public long IDDatosEmpresa
        {
            get
            {
                return _iDDatosEmpresa;
            }
            set
            {
                if (_iDDatosEmpresa != value)
                {
                    // Example: a tracked entity in state Unchanged or Modified throws here, while
                    // a new entity with tracking off, or one marked Added, accepts the new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
    					throw new InvalidOperationException("The property 'IDDatosEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
                }
            }
        }
        private long _iDDatosEmpresa;
    /// <summary>
    /// Foreign key to the contact, kept consistent with the Contacto reference in both directions.
    /// </summary>
    [DataMember]
        public long IDContacto
        {
            get
            {
                return _iDContacto;
            }
            set
            {
                if (_iDContacto != value)
                {
    				ChangeTracker.RecordOriginalValue("IDContacto", _iDContacto);
    				// Skipped while deserializing, so that setting the key from the stream never
    				// discards a Contacto reference the serializer has already restored.
    				if (!IsDeserializing)
    				{
                        // A reference whose key differs is dropped so that key and reference never
                        // disagree. For example, if Contacto has IDContacto 3 and the new value is
                        // 5, Contacto is cleared, and FixupContacto then removes this entity from
                        // that contact's DatosEmpresas. When FixupContacto itself copies the key,
                        // the keys match and nothing is cleared.
                        if (Contacto != null && Contacto.IDContacto != value)
                        {
    					    Contacto = null;
                        }
     				 }
                    // The field is written after the reference is cleared, and clearing Contacto
                    // does not touch IDContacto, so the new key is the value that remains.
                    _iDContacto = value;
                    OnPropertyChanged("IDContacto");
                }
            }
        }
        private long _iDContacto;
    /// <summary>
    /// Audit fields follow the common scalar pattern: return early on an equal value, record the
    /// original, then call OnPropertyChanged, which moves an Unchanged entity to Modified.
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
                // Nullable values compare by lifted comparison: null against null is equal and
                // causes no change, while null against a value counts as a change.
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
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // For double, NaN never equals itself, so assigning NaN when the field already
                // holds NaN still records an original value and raises a change.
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
        private Nullable<double> _dato2;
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
        private Nullable<double> _dato3;
    [DataMember]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string held in a
                // different instance is ignored.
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
        private string _dato5;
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
        private string _dato6;
    [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays compare by reference here, so a new array with identical bytes counts as
                // a change and is recorded.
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
    /// Child wholesalers; the getter creates the collection on first read and wires its fixup
    /// handler, so it never returns null.
    /// </summary>
    [DataMember]
        public TrackableCollection<ClienteMayorista> ClientesMayoristas
        {
            get
            {
                if (_clientesMayoristas == null)
                {
                    _clientesMayoristas = new TrackableCollection<ClienteMayorista>();
                    _clientesMayoristas.CollectionChanged += FixupClientesMayoristas;
                }
                return _clientesMayoristas;
            }
            set
            {
                // Replacing the whole collection is refused while tracking is on, unless
                // ManualPropertySet is set. The swap raises no CollectionChanged, so the items'
                // back-references are not fixed up and no additions or removals are recorded.
                if (!ReferenceEquals(_clientesMayoristas, value))
                {
    				if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
    					throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    				}
                    if (_clientesMayoristas != null)
                    {
                        _clientesMayoristas.CollectionChanged -= FixupClientesMayoristas;
    					// Cascade-delete handlers move with the items: those of the old collection
    					// are detached from this tracker and those of the new one attached, so a
    					// delete of this entity reaches only the current children.
    					foreach (var item in _clientesMayoristas)
    					{
    						ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _clientesMayoristas = value;
                    if (_clientesMayoristas != null)
                    {
                        _clientesMayoristas.CollectionChanged += FixupClientesMayoristas;
    					foreach (var item in _clientesMayoristas)
    					{
    						ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
    					}
                    }
    				// With ManualPropertySet on, the collection is swapped silently and no
    				// PropertyChanged is raised.
    				if (!ChangeTracker.ManualPropertySet)
                       OnNavigationPropertyChanged("ClientesMayoristas");
                }
            }
        }
        private TrackableCollection<ClienteMayorista> _clientesMayoristas;
    /// <summary>
    /// Single reference to the contact; pairs with IDContacto and with the contact's DatosEmpresas
    /// collection.
    /// </summary>
    [DataMember]
        public DatosEmpresaContacto Contacto
        {
            get
            {
                return _contacto;
            }
            set
            {
                if (!ReferenceEquals(_contacto, value))
                {
    				DatosEmpresaContacto previousValue = null;
    				// With ManualPropertySet on, only the field changes: previousValue stays null,
    				// and FixupContacto and the notification are skipped, so the other side and
    				// the original values are left as they are.
    				if (!ChangeTracker.ManualPropertySet)
    				{
    					previousValue = _contacto;
    				}
                    _contacto = value;
    				if (!ChangeTracker.ManualPropertySet)
    				{
                        // The notification goes through OnNavigationPropertyChanged, which leaves
                        // the state alone; the entity becomes Modified only if FixupContacto
                        // changes IDContacto.
                        FixupContacto(previousValue); OnNavigationPropertyChanged("Contacto");
                    }
                }
            }
        }
        private DatosEmpresaContacto _contacto;
    /// <summary>
    /// Addresses, lazily created like ClientesMayoristas; unlike wholesalers, an address removed
    /// through FixupDirecciones is also deleted.
    /// </summary>
    [DataMember]
        public TrackableCollection<DatosEmpresaDireccion> Direcciones
        {
            get
            {
                if (_direcciones == null)
                {
                    _direcciones = new TrackableCollection<DatosEmpresaDireccion>();
                    _direcciones.CollectionChanged += FixupDirecciones;
                }
                return _direcciones;
            }
            set
            {
                if (!ReferenceEquals(_direcciones, value))
                {
    				if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
    					throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    				}
                    if (_direcciones != null)
                    {
                        _direcciones.CollectionChanged -= FixupDirecciones;
    					foreach (var item in _direcciones)
    					{
    						ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _direcciones = value;
                    if (_direcciones != null)
                    {
                        _direcciones.CollectionChanged += FixupDirecciones;
    					foreach (var item in _direcciones)
    					{
    						ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
    					}
                    }
    				if (!ChangeTracker.ManualPropertySet)
                       OnNavigationPropertyChanged("Direcciones");
                }
            }
        }
        private TrackableCollection<DatosEmpresaDireccion> _direcciones;
    /// <summary>
    /// Suppliers; unlike the other two collections, neither this setter nor FixupProveedores
    /// subscribes items to cascade delete, so deleting this entity does not mark suppliers as
    /// deleted through this class.
    /// </summary>
    [DataMember]
        public TrackableCollection<Proveedor> Proveedores
        {
            get
            {
                if (_proveedores == null)
                {
                    _proveedores = new TrackableCollection<Proveedor>();
                    _proveedores.CollectionChanged += FixupProveedores;
                }
                return _proveedores;
            }
            set
            {
                if (!ReferenceEquals(_proveedores, value))
                {
    				if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
    					throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    				}
                    if (_proveedores != null)
                    {
                        _proveedores.CollectionChanged -= FixupProveedores;
                    }
                    _proveedores = value;
                    if (_proveedores != null)
                    {
                        _proveedores.CollectionChanged += FixupProveedores;
                    }
    				if (!ChangeTracker.ManualPropertySet)
                       OnNavigationPropertyChanged("Proveedores");
                }
            }
        }
        private TrackableCollection<Proveedor> _proveedores;
        #endregion
    	#region ChangeTracking
        /// <summary>
        /// Scalar change hook: moves Unchanged or Modified entities to Modified, leaves Added and
        /// Deleted as they are, then notifies listeners. Example: an Added entity whose Dato4
        /// changes stays Added.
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
        /// Notifies without changing state; navigation changes are recorded through original values
        /// and collection records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface event, so subscribers must go through an INotifyPropertyChanged
        /// reference; handlers are kept in the private _propertyChanged delegate.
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
	    /// Created on first access and subscribed to HandleObjectStateChanging; the setter moves
	    /// that subscription so the delete handler follows the current tracker. The tracker is a
	    /// DataMember, so its state and recorded values travel with the entity.
	    /// </summary>
	    [DataMember]
	    public ObjectChangeTracker ChangeTracker
	    {
		    get
		    {
		        if(_changeTracker == null)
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
        /// <summary>
        /// When this entity is about to become Deleted, its relationships are cleared so related
        /// entities stop pointing at it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
		    if (e.NewState == ObjectState.Deleted)
		    {
        	     ClearNavigationProperties();
			}
		}
        /// <summary>
        /// Attached by a parent to the parent's ObjectStateChanging, as this class does for its own
        /// wholesalers and addresses; when that parent turns Deleted, this entity is marked deleted
        /// too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

		 // notify classes (like the self-tracking entity wrapper)
		 // that we are now deserializing and thus certain actions - such as
		 // marking us as changed - should be suppressed
    	protected bool IsDeserializing
        {
			get
			{
				return _isBeingDeserialized;
			}
            private set
            {
                _isBeingDeserialized = value;
            }
        }
        private bool _isBeingDeserialized = false;
    	[OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is restored, so the IDContacto setter and the three Fixup
            // methods skip their work while references are being filled in.
            IsDeserializing = true;
        }

        // notify classes (like the self-tracking entity wrapper)
        // that deserialization has finished and the object can now
        // be marked as changed and other actions take place.
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context) 
        {
            IsDeserializing = false;
			// Every deserialized instance comes back with tracking on, so later whole-collection
			// assignments throw unless ManualPropertySet is set.
			ChangeTracker.ChangeTrackingEnabled = true; 
        }
        /// <summary>
        /// Contacto is cleared through its setter, so FixupContacto removes this entity from the
        /// contact's DatosEmpresas and, while tracking is on, records the old contact as an
        /// original value.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ClientesMayoristas.Clear();
            Contacto = null;
            Direcciones.Clear();
            Proveedores.Clear();
        }
        #endregion
        #region Association Fixup
        private void FixupContacto(DatosEmpresaContacto previousValue)
        {
    		// This is the notification that the pointer is changed.
    		if (IsDeserializing)
            {
                // don't do anything here- all related entities have been deserialized
                // by the time a set of a navigation property is called, and since we
                // track these changes through the datacontract based StartTracking/StopTracking and
                // Load/LoadAsync methods, we don't need to manually record that there was a change.
    		} 
    		else 
    		{
              	// The entity is detached from the old contact first so it is never listed under
              	// two contacts. The Contains guards make both steps harmless when the other side
              	// has already done them.
              	if (previousValue != null && previousValue.DatosEmpresas.Contains(this))
                {
                    previousValue.DatosEmpresas.Remove(this);
                }
                if (Contacto != null)
                {
                    if (!Contacto.DatosEmpresas.Contains(this))
                    {
                        Contacto.DatosEmpresas.Add(this);
                    }
                    // The key is copied through the IDContacto setter, which records the old key
                    // and, since the keys now match, leaves Contacto in place.
                    IDContacto = Contacto.IDContacto;
    			} 
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    
        				// Setting the reference back to the recorded original undoes the change by
        				// removing the entry; any other change passes the previous reference to
        				// RecordOriginalValue. Example: changing A to B records A, and changing B
        				// back to A with A recorded removes the entry.
        				if (ChangeTracker.OriginalValues.ContainsKey("Contacto")
        					&& (ChangeTracker.OriginalValues["Contacto"] == Contacto))
        				{
        					ChangeTracker.OriginalValues.Remove("Contacto");
        				}
        				else
        				{
        					ChangeTracker.RecordOriginalValue("Contacto", previousValue);
        				}
        				// A newly attached contact starts tracking too, so its own edits are
        				// recorded alongside this entity's.
        				if (Contacto != null && !Contacto.ChangeTracker.ChangeTrackingEnabled)
        				{
        					Contacto.StartTracking(); 
        				}
        			}
    		}
    	}
        private void FixupClientesMayoristas(object sender, NotifyCollectionChangedEventArgs e)
        {
    		if (IsDeserializing)
            {
                // don't do anything here- all related entities have been deserialized
                // by the time a set of a navigation property is called, and since we
                // track these changes through the datacontract based StartTracking/StopTracking and
                // Load/LoadAsync methods, we don't need to manually record that there was a change.
    		} 
    		else 
    		{
        		// NewItems and OldItems are each checked for null because an add event carries
        		// only new items and a remove only old ones; a replace carries both and runs both
        		// loops.
        		if (e.NewItems != null)
                {
                    foreach (ClienteMayorista item in e.NewItems)
                    {
    					// Setting the back-reference first makes each added wholesaler point at
    					// this entity before the addition is recorded.
    					item.DatosEmpresa = this;
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
    						if (!item.ChangeTracker.ChangeTrackingEnabled)
    						{
    							item.StartTracking(); 
    						}
        					ChangeTracker.RecordAdditionToCollectionProperties("ClientesMayoristas", item);
                        }
    					// Subscribed whether or not tracking is on, so a later delete of this
    					// entity cascades to every wholesaler added outside deserialization.
    					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                }

                if (e.OldItems != null)
                {
                    foreach (ClienteMayorista item in e.OldItems)
                    {
                            // The back-reference is cleared only if it still points here, so an
                            // item already moved to another DatosEmpresa keeps its new owner.
                            if (ReferenceEquals(item.DatosEmpresa, this))
                            {
                            item.DatosEmpresa = null;
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
    						ChangeTracker.RecordRemovalFromCollectionProperties("ClientesMayoristas", item);
                        }
    					// Unsubscribing matches the add path, so a removed wholesaler is not
    					// deleted along with this entity.
    					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                }
            }
    	}
        private void FixupDirecciones(object sender, NotifyCollectionChangedEventArgs e)
        {
    		if (IsDeserializing)
            {
                // don't do anything here- all related entities have been deserialized
                // by the time a set of a navigation property is called, and since we
                // track these changes through the datacontract based StartTracking/StopTracking and
                // Load/LoadAsync methods, we don't need to manually record that there was a change.
    		} 
    		else 
    		{
        		if (e.NewItems != null)
                {
                    foreach (DatosEmpresaDireccion item in e.NewItems)
                    {
    					item.DatosEmpresa = this;
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
    						if (!item.ChangeTracker.ChangeTrackingEnabled)
    						{
    							item.StartTracking(); 
    						}
        					ChangeTracker.RecordAdditionToCollectionProperties("Direcciones", item);
                        }
    					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                }

                if (e.OldItems != null)
                {
                    foreach (DatosEmpresaDireccion item in e.OldItems)
                    {
                            if (ReferenceEquals(item.DatosEmpresa, this))
                            {
                            item.DatosEmpresa = null;
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
        					ChangeTracker.RecordRemovalFromCollectionProperties("Direcciones", item);
    						// While tracking is on, removing an existing address deletes it, but
    						// removing one still in the Added state only detaches it. Example: an
    						// Unchanged address removed here becomes Deleted, while an address
    						// added and then removed is simply dropped from the collection.
    						if (item.ChangeTracker.State != ObjectState.Added) 
    						{
    							item.MarkAsDeleted();
    						}
    					}
    					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                }
            }
    	}
        private void FixupProveedores(object sender, NotifyCollectionChangedEventArgs e)
        {
    		if (IsDeserializing)
            {
                // don't do anything here- all related entities have been deserialized
                // by the time a set of a navigation property is called, and since we
                // track these changes through the datacontract based StartTracking/StopTracking and
                // Load/LoadAsync methods, we don't need to manually record that there was a change.
    		} 
    		else 
    		{
        		// Same add path as the other collections, without the cascade-delete subscription.
        		if (e.NewItems != null)
                {
                    foreach (Proveedor item in e.NewItems)
                    {
    					item.DatosEmpresa = this;
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
    						if (!item.ChangeTracker.ChangeTrackingEnabled)
    						{
    							item.StartTracking(); 
    						}
        					ChangeTracker.RecordAdditionToCollectionProperties("Proveedores", item);
                        }
    				}
                }

                if (e.OldItems != null)
                {
                    // Removed suppliers are detached and, while tracking, the removal is recorded,
                    // but they are not marked deleted.
                    foreach (Proveedor item in e.OldItems)
                    {
                            if (ReferenceEquals(item.DatosEmpresa, this))
                            {
                            item.DatosEmpresa = null;
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
        					ChangeTracker.RecordRemovalFromCollectionProperties("Proveedores", item);
    					}
                    }
                }
            }
    	}
        #endregion

        #region ISTEntity
        public override int GetHashCode()
        {
             // Entities with a positive key hash by it, and unsaved ones with ID 0 use the object
             // hash. In an unchecked context the cast keeps the low 32 bits, so ID 4294967297
             // hashes to 1.
             return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public void Validate()
        {
            // Either the foreign key or the reference satisfies the rule: IDContacto 5 with
            // Contacto null passes, while IDContacto 0 with Contacto null throws naming Contacto.
            if (IDContacto == 0 && Contacto == null) { throw new InvalidPropertyValueException(this, "Contacto"); }
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must treat null as meaning no unique
        /// keys.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode above has to stay consistent
            // with it.
            return this.IsEntityEqual(o);
        }
        #endregion
    }
}
