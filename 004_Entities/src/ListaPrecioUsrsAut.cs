/*
 * Holds one authorization link between a ListaPrecio and a Usuario, identified by the pair
 * IDListaPrecio and IDUsuario, with an Autorizado flag, comments, audit fields, six generic data
 * slots and a row version. Each scalar setter records the old value in the ChangeTracker and
 * raises a notification, and that notification moves the entity to Modified unless it is Added or
 * Deleted. Key setters refuse changes once the entity is tracked and not Added. Navigation setters
 * run Fixup methods that keep both parents' collections and the foreign keys in step, and fixups
 * are skipped while IsDeserializing is set. Equality and hashing use only the two key values.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;
using System.Xml.Schema;
using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;



namespace MileLio.Entities
{
	/// <summary>
	/// IsReference=true makes the serializer keep object identity, so the cycle between this entity
	/// and its parents' collections can be serialized without looping.
	/// </summary>
	[DataContract(IsReference=true)]
	[KnownType(typeof(ListaPrecio))]
	[KnownType(typeof(Usuario))]
    public class ListaPrecioUsrsAut : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    	private long _iDListaPrecio;
    
        [IgnoreDataMember]
        public long ID { 
        	// Always throws ErrorDeProgramacionException, because no single property identifies
        	// this entity; callers must use IDListaPrecio and IDUsuario.
        	get { throw new ErrorDeProgramacionException("La entidad 'ListaPrecioUsrsAut' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");} 
        }
  
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return false; } }
        
        /// <summary>
        /// Returns false so generic code can tell that ID and IDPropertyName must not be read for
        /// this type.
        /// </summary>
        public bool HasOnePropertyID { get { return false; } }
        
        public String IDPropertyName { 
        	get {throw new ErrorDeProgramacionException("La entidad 'ListaPrecioUsrsAut' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");}
        }
        
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                // Only a real change goes further, so assigning the current value never throws or
                // raises a notification.
                if(_iDListaPrecio != value)
                {
                    // A key may change only while tracking is off or the entity is Added. For
                    // example, an Unchanged tracked row rejects any new IDListaPrecio.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                       throw new InvalidOperationException("The property 'IDListaPrecio' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                
					if (!IsDeserializing)
					{
					    // If a ListaPrecio with IDListaPrecio 5 is attached and the key is set to
					    // 7, the navigation is cleared. Its fixup removes this row from the
					    // collection on list 5, so object and key cannot disagree. This is skipped
					    // during deserialization, where properties arrive in any order.
					    if (ListaPrecio != null && ListaPrecio.IDListaPrecio != value)
					    {
					        ListaPrecio = null;
					    }
					}

                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        private long _iDUsuario;
    
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if(_iDUsuario != value)
                {
                    // Same rule as IDListaPrecio: a key change is allowed only while untracked or
                    // Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                       throw new InvalidOperationException("The property 'IDUsuario' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                
					if (!IsDeserializing)
					{
					    // Clears a Usuario whose IDUsuario no longer matches the new key; clearing
					    // it removes this row from that user's ListasPrecioAutoriza.
					    if (Usuario != null && Usuario.IDUsuario != value)
					    {
					        Usuario = null;
					    }
					}

                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
                }
            }
        }
        private bool _autorizado;
    
        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set
            {
                // Non-key scalars follow one pattern: on a real change, pass the previous value to
                // RecordOriginalValue, assign the field, then notify, which may move the state to
                // Modified.
                if(_autorizado != value)
                {
                    ChangeTracker.RecordOriginalValue("Autorizado", _autorizado);
                
                    _autorizado = value;
                    OnPropertyChanged("Autorizado");
                }
            }
        }
        private String _comentarios;
    
        [DataMember]
        public String Comentarios
        {
            get { return _comentarios; }
            set
            {
                // For String, != compares contents, so assigning an equal string with a different
                // reference is not a change.
                if(_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        private long _usrCreacion;
    
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if(_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private DateTime _fechaCreacion;
    
        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if(_fechaCreacion != value)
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
            get { return _usrModificacion; }
            set
            {
                // Nullable comparison is lifted, so null to 3 or 3 to null counts as a change and
                // null to null does not.
                if(_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<DateTime> _fechaModificacion;
    
        [DataMember]
        public Nullable<DateTime> FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if(_fechaModificacion != value)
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
            get { return _dato1; }
            set
            {
                if(_dato1 != value)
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
            get { return _dato2; }
            set
            {
                if(_dato2 != value)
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
            get { return _dato3; }
            set
            {
                if(_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private String _dato4;
    
        [DataMember]
        public String Dato4
        {
            get { return _dato4; }
            set
            {
                if(_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private String _dato5;
    
        [DataMember]
        public String Dato5
        {
            get { return _dato5; }
            set
            {
                if(_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private String _dato6;
    
        [DataMember]
        public String Dato6
        {
            get { return _dato6; }
            set
            {
                if(_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private Byte[] _rowVersion;
    
        [DataMember]
        public Byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // For Byte[], != compares references, so a new array with the same bytes is still
                // recorded as a change.
                if(_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

        #endregion
    
    	#region Navigation Properties
        
    [DataMember]
    public ListaPrecio ListaPrecio
    {
        get { return _listaPrecio; }
        set
        {
            if (!ReferenceEquals(_listaPrecio, value))
            {
                // The check runs only while tracking is on, not in manual mode, not Added and
                // setting a non-null value. Clearing to null is always allowed. Any other new list
                // must have the same IDListaPrecio as the current key.
                if (ChangeTracker.ChangeTrackingEnabled && (!ChangeTracker.ManualPropertySet) && ChangeTracker.State != ObjectState.Added && value != null)
                {
                    // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                    // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                    if (IDListaPrecio != value.IDListaPrecio)
                    {
                       throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                }
                
                // In manual mode only the field is stored: fixup, original-value recording and the
                // notification are all skipped, and previousValue is null.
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
    public Usuario Usuario
    {
        get { return _usuario; }
        set
        {
            if (!ReferenceEquals(_usuario, value))
            {
                // Same guard as ListaPrecio: a tracked, non-Added row accepts only a Usuario whose
                // IDUsuario equals the current key.
                if (ChangeTracker.ChangeTrackingEnabled && (!ChangeTracker.ManualPropertySet) && ChangeTracker.State != ObjectState.Added && value != null)
                {
                    // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                    // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                    if (IDUsuario != value.IDUsuario)
                    {
                       throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                }
                
                // Manual mode stores the field without touching collections, keys or original
                // values.
                var previousValue = ChangeTracker.ManualPropertySet ? null : _usuario;
                _usuario = value;
				if (!ChangeTracker.ManualPropertySet)
				{
                	FixupUsuario(previousValue);
               		OnNavigationPropertyChanged("Usuario");
				}
            }
        }
    }
    private Usuario _usuario;

        #endregion


        #region Fixup Methods

        /// <summary>
        /// Keeps both sides of the relationship consistent after ListaPrecio changes, and records
        /// the old navigation value while tracking.
        /// </summary>
        private void FixupListaPrecio(ListaPrecio previousValue)
        {
			// During deserialization the graph is rebuilt by the serializer itself, so adjusting
			// collections here could duplicate or reorder entries.
			if (IsDeserializing)
			{
				return;
			}
			
            // Detaches from the old parent first, so this row ends up in at most one list's
            // UsuariosAutorizacion.
            if (previousValue != null && previousValue.UsuariosAutorizacion.Contains(this))
            {
                previousValue.UsuariosAutorizacion.Remove(this);
            }

            if (ListaPrecio != null)
            {
                if (!ListaPrecio.UsuariosAutorizacion.Contains(this))
                {
                    ListaPrecio.UsuariosAutorizacion.Add(this);
                }
                // Copying the key goes through the IDListaPrecio setter. Because the IDs now
                // match, that setter does not clear ListaPrecio again. The navigation guard has
                // already rejected a mismatch on tracked, non-Added rows, so the key setter does
                // not throw here.
                if (IDListaPrecio != ListaPrecio.IDListaPrecio)
                {
                    IDListaPrecio = ListaPrecio.IDListaPrecio;
                }
            }
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the navigation now equals the value recorded as original, the change has been
				// undone, so the entry is dropped rather than overwritten. For example, A, then B,
				// then back to A leaves no original entry.
				if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio") 
					&& (ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio))
				{
					ChangeTracker.OriginalValues.Remove("ListaPrecio");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
				}
				// A newly attached parent that is not yet tracking is started, so later changes on
				// it are recorded too.
				if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
				{
					ListaPrecio.StartTracking();
				}
			}
        }

        /// <summary>
        /// Mirror of FixupListaPrecio for the Usuario side, working on ListasPrecioAutoriza and
        /// IDUsuario.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
			if (IsDeserializing)
			{
				return;
			}
			
            if (previousValue != null && previousValue.ListasPrecioAutoriza.Contains(this))
            {
                previousValue.ListasPrecioAutoriza.Remove(this);
            }

            if (Usuario != null)
            {
                if (!Usuario.ListasPrecioAutoriza.Contains(this))
                {
                    Usuario.ListasPrecioAutoriza.Add(this);
                }
                // Copies the user's key. The setter sees matching IDs and leaves Usuario attached.
                if (IDUsuario != Usuario.IDUsuario)
                {
                    IDUsuario = Usuario.IDUsuario;
                }
            }
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Removes the original entry when the user has been set back to the value first
				// recorded; otherwise it records the value being replaced.
				if (ChangeTracker.OriginalValues.ContainsKey("Usuario") 
					&& (ChangeTracker.OriginalValues["Usuario"] == Usuario))
				{
					ChangeTracker.OriginalValues.Remove("Usuario");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Usuario", previousValue);
				}
				if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
				{
					Usuario.StartTracking();
				}
			}
        }

        #endregion
		
	
		#region ChangeTracking
        
		protected virtual void OnPropertyChanged(String propertyName)
		{
		    // Unchanged and Modified both become Modified. Added stays Added, so a new row is
		    // still inserted, and Deleted stays Deleted.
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
		/// Navigation changes only raise the event and do not set Modified; their effect is kept in
		/// OriginalValues by the fixups.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
		    if (_propertyChanged != null)
		    {
		        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}

		/// <summary>
		/// The interface event is implemented explicitly and forwards to the private field, so
		/// subscribers must go through INotifyPropertyChanged.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
		    add { _propertyChanged += value; }
		    remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		
		private ObjectChangeTracker _changeTracker;
		
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
		    get
		    {
		        // Created on first read, so every property setter can use ChangeTracker without a
		        // null check. A null assigned through the setter is replaced on the next read.
		        if (_changeTracker == null)
		        {
		            _changeTracker = new ObjectChangeTracker();
		            _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
		        }
		        return _changeTracker;
		    }
		    set
		    {
		        // Unsubscribes from the old tracker before switching, so state changes on a
		        // replaced tracker no longer reach this entity.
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

		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
		    // On deletion both navigations are set to null. Their fixups remove this row from the
		    // parent collections, so a deleted row is not left attached to either parent.
		    if (e.NewState == ObjectState.Deleted)
		    {
		        ClearNavigationProperties();
		    }
		}

		/// <summary>
		/// Has the event-handler signature so it can be attached to another object's state change;
		/// when that sender turns Deleted, this row is marked deleted too.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
		    if (e.NewState == ObjectState.Deleted)
		    {
		        this.MarkAsDeleted();
		    }
		}
		
		
		/// <summary>
		/// Set only by the serializer callbacks below, and read by the key setters and fixups to
		/// skip their side effects while fields are being filled.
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
		    // Tracking is switched on only after every member has been read, so restoring values
		    // does not count as a change.
		    IsDeserializing = false;
		    ChangeTracker.ChangeTrackingEnabled = true;
		}

		protected virtual void ClearNavigationProperties()
		{
		    // Goes through the navigation setters, so each clear runs its fixup and notification
		    // unless manual mode is on.
		    ListaPrecio = null;
		    Usuario = null;
		}
		
        #endregion
		
		public override int GetHashCode()
		{
			unchecked
			{
				// unchecked lets the multiply wrap instead of overflow. For example, IDListaPrecio
				// 1 and IDUsuario 2 give (1 * 397) ^ 2 = 399.
				return (IDListaPrecio.GetHashCode() * 397) ^ IDUsuario.GetHashCode();
			}
		}
		
		public void Validate()
		{
			throw new NotSupportedException();
		}

		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			throw new NotSupportedException();
		}
		
		public override bool Equals(object o)
		{
			// null or any other type yields false. Two instances with the same pair of IDs are
			// equal whatever their other fields hold, including two new rows whose keys are both
			// still zero.
			var other = o as ListaPrecioUsrsAut;
			if (other == null)
				return false;
			return this.IDListaPrecio == other.IDListaPrecio && this.IDUsuario == other.IDUsuario;
		}
    }
}
