/*
 * Defines a security permission record that ties a user, a role and an optional management unit to
 * an entity id and type, along with audit fields and a row version, and serializes by data
 * contract. Each scalar setter skips equal values, passes the old value to
 * ChangeTracker.RecordOriginalValue, then calls OnPropertyChanged, which marks the tracker
 * Modified unless it is Added or Deleted. Assigning Rol, Usuario or UnidadGestion runs a fixup
 * that moves this object between the related objects' PermisosSeguridad collections and copies
 * their key into the matching foreign key. Assigning a foreign key that no longer matches the
 * loaded related object drops that object. While deserializing, the IsDeserializing flag
 * suppresses that syncing, and tracking is switched on once deserialization ends.
 */
namespace MileLio.Entities {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using MileLio.Commons;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions;
    
    
    /// <summary>
    /// IsReference=true keeps object identity when serializing, so this entity and the related
    /// objects whose collections point back at it can form cycles without being duplicated; the
    /// KnownType entries register those related types.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(Rol))]
    [KnownTypeAttribute(typeof(Usuario))]
    [KnownTypeAttribute(typeof(UnidadGestion))]
    public class PermisoSeguridad : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity {

        /// <summary>
        /// Returns the same backing field as IDPermisoSeguridad, so generic code can read the key
        /// without knowing its property name.
        /// </summary>
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _iDPermisoSeguridad;
            }
            private set { }
        }
        /// <summary>
        /// constante con el nombre de la propiedad llave para consultas Genericás
        /// </summary>
        [DataMemberAttribute()]
        public static string StaticIDPropertyName { 
            // Both this and IDPropertyName return the same literal, which must equal the key
            // property's name; renaming IDPermisoSeguridad means updating both strings.
            get { return "IDPermisoSeguridad"; }
        }
        /// <summary>
        /// constante con el nombre de la propiedad llave para consultas Genericás
        /// </summary>
        [DataMemberAttribute()]
        public string IDPropertyName { 
            get { return "IDPermisoSeguridad"; }
            private set { }
        }
        /// <summary>
        /// atributo para heredar en entidades que tienen una propiedad llave, si las llaves de la tabla son compuestas este debe ser false ahora esta como true parar probar genéricos
        /// </summary>
        [DataMemberAttribute()]
        public static bool StaticHasOnePropertyID { 
            get { return true; }
        }
        /// <summary>
        /// atributo para heredar en entidades que tienen una propiedad llave, si las llaves de la tabla son compuestas este debe ser false  ahora esta como true parar probar genéricos
        /// </summary>
        [DataMemberAttribute()]
        public bool HasOnePropertyID { 
            get { return true; }
            private set { }
        }
        /// <summary>
        /// Primary key; unlike the other scalars it does not call RecordOriginalValue before
        /// changing.
        /// </summary>
        [DataMemberAttribute()]
        public long IDPermisoSeguridad
        {
            get
            {
                return _iDPermisoSeguridad;
            }
            set
            {
                if (_iDPermisoSeguridad != value)
                {
                    // Example: a loaded entity in Unchanged state with tracking on throws when its
                    // key goes from 5 to 6, while an entity in Added state, or one not being
                    // tracked, accepts the change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPermisoSeguridad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPermisoSeguridad = value;
                    OnPropertyChanged("IDPermisoSeguridad");
                }
            }
        }
        private long _iDPermisoSeguridad;
        
        /// <summary>
        /// Nullable foreign key, so the management unit is optional; FixupUnidadGestion writes null
        /// here when the unit is detached.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<long> IDUnidadGestion
        {
            get
            {
                return _iDUnidadGestion;
            }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // what is recorded is the value from before this assignment.
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    if (!IsDeserializing)
                    {
                        // Trace: key 3 with UnidadGestion 3 loaded, set to 7; UnidadGestion
                        // becomes null, its fixup removes this from unit 3's collection and
                        // re-enters this setter to store null, and then the assignment below
                        // stores 7.
                        if (UnidadGestion != null && UnidadGestion.IDUnidadGestion != value)
                        {
                            UnidadGestion = null;
                        }
                    }
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }
        private Nullable<long> _iDUnidadGestion;
        
        /// <summary>
        /// Plain scalar with no navigation object behind it; Validate requires it to be greater
        /// than zero.
        /// </summary>
        [DataMemberAttribute()]
        public long IDEntidad
        {
            get
            {
                return _iDEntidad;
            }
            set
            {
                if (_iDEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntidad", _iDEntidad);
                    _iDEntidad = value;
                    OnPropertyChanged("IDEntidad");
                }
            }
        }
        private long _iDEntidad;
        
        [DataMemberAttribute()]
        public long IDUsuario
        {
            get
            {
                return _iDUsuario;
            }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
                        // Trace: IDUsuario 4 with Usuario 4 loaded, set to 9; Usuario becomes
                        // null, FixupUsuario removes this from user 4's collection and leaves the
                        // key alone because the user is null, and then 9 is stored.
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
        private long _iDUsuario;
        
        [DataMemberAttribute()]
        public long IDRol
        {
            get
            {
                return _iDRol;
            }
            set
            {
                if (_iDRol != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRol", _iDRol);
                    if (!IsDeserializing)
                    {
                        // Same pattern as IDUsuario: a loaded role with a different key is
                        // detached so the object and the key cannot disagree.
                        if (Rol != null && Rol.IDRol != value)
                        {
                            Rol = null;
                        }
                    }
                    _iDRol = value;
                    OnPropertyChanged("IDRol");
                }
            }
        }
        private long _iDRol;
        
        /// <summary>
        /// Numeric storage for the Entidad enum property; the setter is internal, so code outside
        /// the assembly changes it through Entidad.
        /// </summary>
        [DataMemberAttribute()]
        public int tEntidad
        {
            get
            {
                return _tEntidad;
            }
            internal set
            {
                if (_tEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tEntidad", _tEntidad);
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }
        private int _tEntidad;
        
        /// <summary>
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion are plain tracked
        /// values; nothing in this class fills them in.
        /// </summary>
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// The inequality test compares array references, so assigning a new array with the same
        /// bytes still counts as a change and marks the entity Modified.
        /// </summary>
        [DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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
        
        /// <summary>
        /// Navigation setters compare by reference and raise OnNavigationPropertyChanged, which
        /// leaves the tracker state alone; any state change comes from the key assignment made
        /// inside the fixup.
        /// </summary>
        [DataMemberAttribute()]
        public UnidadGestion UnidadGestion
        {
            get
            {
                return _unidadGestion;
            }
            set
            {
                if(!ReferenceEquals(_unidadGestion, value))
                {
                    // When ChangeTracker.ManualPropertySet is true, only the field is assigned: no
                    // previous value is kept, no fixup runs and no event fires, so the inverse
                    // collection and the foreign key are left as they were.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _unidadGestion;
                    _unidadGestion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadGestion(previousValue);
                        OnNavigationPropertyChanged("UnidadGestion");
                    }
                }
            }
        }
        private UnidadGestion _unidadGestion;
        
        [DataMemberAttribute()]
        public Rol Rol
        {
            get
            {
                return _rol;
            }
            set
            {
                if(!ReferenceEquals(_rol, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _rol;
                    _rol = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRol(previousValue);
                        OnNavigationPropertyChanged("Rol");
                    }
                }
            }
        }
        private Rol _rol;
        
        [DataMemberAttribute()]
        public Usuario Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                if(!ReferenceEquals(_usuario, value))
                {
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
        
        /// <summary>
        /// Added and Deleted are kept as they are, so editing a new entity keeps it an insert and
        /// editing a deleted one keeps it a delete; any other state becomes Modified before
        /// listeners are notified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this,new PropertyChangedEventArgs(propertyName));
            }
        }
        
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this,new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface to attach handlers.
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
        /// Created lazily on first read, and every setter reads it, so a tracker exists after the
        /// first property assignment; the setter moves the state-change subscription from the old
        /// tracker to the new one, so only the current tracker can trigger
        /// HandleObjectStateChanging.
        /// </summary>
        [DataMemberAttribute()]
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
        /// On a move to Deleted, each navigation is set to null through its setter, so the fixups
        /// remove this entity from every related collection.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Marks this entity deleted whenever the reported new state is Deleted; it is internal,
        /// and this class never attaches it to any event.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// Set true by the serializer callback before members are read and false after, so setters
        /// and fixups can tell deserialization apart from ordinary edits.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        /// <summary>
        /// Deserialized objects come back with change tracking enabled, so edits made after they
        /// are received are tracked right away.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Goes through the public setters so that each fixup detaches this entity from the related
        /// collections.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            UnidadGestion = null;
            Rol = null;
            Usuario = null;
        }
        /// <summary>
        /// No caller in this class passes skipKeys, so detaching the unit always resets
        /// IDUnidadGestion to null.
        /// </summary>
        private void FixupUnidadGestion(UnidadGestion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // First order of business is to ensure that the
                // inverse relationships are set up
                // But IsDeserializing avoids this
                return; // exit early since the code below is just for doing bookkeeping
            }
            
            // The previous unit drops this entity first, so the entity never sits in two units'
            // collections at once.
            if (previousValue != null && previousValue.PermisosSeguridad.Contains(this))
            {
                previousValue.PermisosSeguridad.Remove(this);
            }
            if (UnidadGestion != null)
            {
                if (!UnidadGestion.PermisosSeguridad.Contains(this))
                {
                    UnidadGestion.PermisosSeguridad.Add(this);
                }
                // Copies the unit's key, which re-enters the IDUnidadGestion setter; that setter
                // leaves UnidadGestion alone because the ids now match.
                IDUnidadGestion = UnidadGestion.IDUnidadGestion;
            }
            else if (!skipKeys)
            {
                IDUnidadGestion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: unit A is replaced by B, and A is stored as the original; replacing B
                // with A again finds A stored, so the entry is removed instead of recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion")
                    && (ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                }
                // A related object that is not tracking yet has tracking started on it, so its
                // later edits are recorded too.
                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadGestion.StartTracking();
                }
            }
        }
        private void FixupRol(Rol previousValue)
        {
            if (IsDeserializing)
            {
                // First order of business is to ensure that the
                // inverse relationships are set up
                // But IsDeserializing avoids this
                return; // exit early since the code below is just for doing bookkeeping
            }
            if (previousValue != null && previousValue.PermisosSeguridad.Contains(this))
            {
                previousValue.PermisosSeguridad.Remove(this);
            }
            // When Rol is set to null, IDRol keeps its last value; the key is rewritten only when
            // a role is attached.
            if (Rol != null)
            {
                if (!Rol.PermisosSeguridad.Contains(this))
                {
                    Rol.PermisosSeguridad.Add(this);
                }
                IDRol = Rol.IDRol;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The same rule as for UnidadGestion: returning to the stored original role erases
                // the original entry, and any other change records the previous role.
                if (ChangeTracker.OriginalValues.ContainsKey("Rol")
                    && (ChangeTracker.OriginalValues["Rol"] == Rol))
                {
                    ChangeTracker.OriginalValues.Remove("Rol");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Rol", previousValue);
                }
                if (Rol != null && !Rol.ChangeTracker.ChangeTrackingEnabled)
                {
                    Rol.StartTracking();
                }
            }
        }
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                // First order of business is to ensure that the
                // inverse relationships are set up
                // But IsDeserializing avoids this
                return; // exit early since the code below is just for doing bookkeeping
            }
            if (previousValue != null && previousValue.PermisosSeguridad.Contains(this))
            {
                previousValue.PermisosSeguridad.Remove(this);
            }
            // Like FixupRol, a null Usuario leaves IDUsuario unchanged, and attaching a user
            // copies its key.
            if (Usuario != null)
            {
                if (!Usuario.PermisosSeguridad.Contains(this))
                {
                    Usuario.PermisosSeguridad.Add(this);
                }
                IDUsuario = Usuario.IDUsuario;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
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
        /// <summary>
        /// A positive ID is cast to int as the hash, so ID 42 hashes to 42; a zero or negative ID
        /// falls back to the object's reference hash, so the hash changes when the key is first
        /// set.
        /// </summary>
        public override int GetHashCode() {
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
		}
		
		/// <summary>
		/// Enum view over tEntidad: reading casts the stored int to Entidad, and writing casts back
		/// and goes through the tracked tEntidad setter.
		/// </summary>
		public MileLio.Commons.Utils.Entidad Entidad {
			get {
				return (MileLio.Commons.Utils.Entidad)this.tEntidad;
			}
			set {
				this.tEntidad = (int)value;
			}
		}
		
		/// <summary>
		/// Equality is delegated to the IsEntityEqual helper.
		/// </summary>
		public override bool Equals(object o) {
			return this.IsEntityEqual(o);	
		} 
		
		
		/// <summary>
		/// Rules: IDEntidad must be positive, and the user and the role must each be given either
		/// by a nonzero key or by a related object, so a new Usuario whose key is still 0 passes as
		/// long as the object is set.
		/// </summary>
		void ISTEntity.Validate() {
					if (!(this.IDEntidad > 0))
								throw new InvalidPropertyValueException(this, "IDEntidad");
							if (this.IDUsuario == 0 && this.Usuario == null)
								throw new InvalidPropertyValueException(this, "Usuario");
							if (this.IDRol == 0 && this.Rol == null)
								throw new InvalidPropertyValueException(this, "Rol");
				}
		
		
		/// <summary>
		/// Returns one uniqueness rule covering the combination of Usuario, tEntidad, IDEntidad and
		/// Rol; the constructor's first argument is passed as null.
		/// </summary>
		List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties() {

			return new List<UniqueConstraint>() {
					new UniqueConstraint<PermisoSeguridad>(
									null
								, x => x.Usuario
								, x => x.tEntidad
								, x => x.IDEntidad
								, x => x.Rol
								) 							
			};
		}
		
	}
}
