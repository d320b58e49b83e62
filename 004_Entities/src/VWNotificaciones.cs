/*
 * Holds one notification row as a data-contract serializable, change-tracked object whose key
 * spans several properties. Because there is no single key, ID and IDPropertyName throw and
 * HasOnePropertyID reports false. Each key property's setter rejects a different value while
 * tracking is enabled and the state is anything but Added. Each non-key setter instead hands the
 * old value to ChangeTracker.RecordOriginalValue before overwriting it. Every accepted change goes
 * through OnPropertyChanged, which marks the tracker Modified unless it is Added or Deleted, then
 * raises PropertyChanged; the tracker is created lazily and stays wired to
 * HandleObjectStateChanging whenever it is replaced.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MileLio.Entities.Utils;


namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	public partial class VWNotificaciones: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
	{
        #region Primitive Properties
    
        /// <summary>
        /// Has no setter and is excluded from serialization. Its getter always throws
        /// ErrorDeProgramacionException because the key is composite, so generic code must check
        /// HasOnePropertyID before reading it.
        /// </summary>
        [IgnoreDataMember]
        public long ID
        {
            get { throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'VWNotificaciones' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'"); }
        }
    
        /// <summary>
        /// Gives the same false answer as HasOnePropertyID without needing an instance.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return false; }
        }

        /// <summary>
        /// False tells generic callers not to use ID or IDPropertyName, because both throw on this
        /// entity.
        /// </summary>
        public bool HasOnePropertyID
        {
            get { return false; }        
        }

        /// <summary>
        /// Throws for the same composite-key reason as ID, since there is no single key property
        /// name to return.
        /// </summary>
        public string IDPropertyName
        {
            get { throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'VWNotificaciones' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'"); }        
        }
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public long IDNotificacion
        {
            get
            {
                return _iDNotificacion;
            }
            // Key setter pattern, shared by IDNotificacion, Titulo, tTipoNotificacion, IDEmpresa,
            // tEntidad, tEstado, FechaNotificacion, UsrCreacion and RowVersion. An equal value is
            // a no-op; a different value throws unless tracking is off or the state is Added.
            set
            {
                if (_iDNotificacion != value)
                {
    				// Example: with tracking on and state Unchanged, setting 5 over 4 throws. With
    				// state Added, or with tracking off, the value is stored. Key properties never
    				// record an original value.
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'IDNotificacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _iDNotificacion = value;
                    // This runs even when tracking is off, and OnPropertyChanged can still move
                    // the tracker to Modified.
                    OnPropertyChanged("IDNotificacion");
                }
            }
        }
        private long _iDNotificacion;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string Titulo
        {
            get
            {
                return _titulo;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal but distinct string
                // instance is a no-op. Null and the empty string count as different.
                if (_titulo != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'Titulo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _titulo = value;
                    OnPropertyChanged("Titulo");
                }
            }
        }
        private string _titulo;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string Mensaje
        {
            get
            {
                return _mensaje;
            }
            set
            {
                // Non-key setter pattern: there is no key guard, so a change is accepted in any
                // tracker state, including Unchanged with tracking on.
                if (_mensaje != value)
                {
                    // Records the previous value before the field is overwritten, so
                    // RecordOriginalValue receives the old value, not the new one.
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
        }
        private string _mensaje;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public int tTipoNotificacion
        {
            get
            {
                return _tTipoNotificacion;
            }
            set
            {
                if (_tTipoNotificacion != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'tTipoNotificacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _tTipoNotificacion = value;
                    OnPropertyChanged("tTipoNotificacion");
                }
            }
        }
        private int _tTipoNotificacion;
        
    	/// <summary>
    	/// Typed view over tTipoNotificacion. The setter goes through tTipoNotificacion, so the key
    	/// guard applies and PropertyChanged names "tTipoNotificacion", not "TipoNotificacion".
    	/// </summary>
    	public MileLio.Commons.Utils.TipoNotificacion TipoNotificacion
    	{
    		get
    		{
    			// The cast does not check that the int is a defined member: a stored 99 comes back
    			// as enum value 99 even if no member has that number.
    			return (MileLio.Commons.Utils.TipoNotificacion)this.tTipoNotificacion;
    		}
    		set
    		{
    			this.tTipoNotificacion = (int)value;
    		}
    	}
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<System.DateTime> FechaLimite
        {
            get
            {
                return _fechaLimite;
            }
            set
            {
                // Lifted != on Nullable<DateTime>: null against null is equal and skipped, while
                // null against a date counts as a change. Two dates compare by ticks only.
                if (_fechaLimite != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaLimite", _fechaLimite);
                    _fechaLimite = value;
                    OnPropertyChanged("FechaLimite");
                }
            }
        }
        private Nullable<System.DateTime> _fechaLimite;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<System.DateTime> FechaCerrado
        {
            get
            {
                return _fechaCerrado;
            }
            set
            {
                if (_fechaCerrado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCerrado", _fechaCerrado);
                    _fechaCerrado = value;
                    OnPropertyChanged("FechaCerrado");
                }
            }
        }
        private Nullable<System.DateTime> _fechaCerrado;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'IDEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<long> IDSucursalDestino
        {
            get
            {
                return _iDSucursalDestino;
            }
            set
            {
                // Example: null to 7, or 7 to null, is recorded and notified; null to null, or 7
                // to 7, does nothing.
                if (_iDSucursalDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                    _iDSucursalDestino = value;
                    OnPropertyChanged("IDSucursalDestino");
                }
            }
        }
        private Nullable<long> _iDSucursalDestino;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<long> IDSucursalOrigen
        {
            get
            {
                return _iDSucursalOrigen;
            }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }
        private Nullable<long> _iDSucursalOrigen;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public int tEntidad
        {
            get
            {
                return _tEntidad;
            }
            set
            {
                if (_tEntidad != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'tEntidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }
        private int _tEntidad;
        
    	/// <summary>
    	/// Same cast-through pattern as TipoNotificacion, over tEntidad. Setting a different value
    	/// throws under tracking unless the state is Added, and the change notifies as "tEntidad".
    	/// </summary>
    	public MileLio.Commons.Utils.EntidadNotificacion Entidad
    	{
    		get
    		{
    			return (MileLio.Commons.Utils.EntidadNotificacion)this.tEntidad;
    		}
    		set
    		{
    			// Casting to int accepts any enum value, including undefined ones, and passes it
    			// unchanged to tEntidad.
    			this.tEntidad = (int)value;
    		}
    	}
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<long> IDEntidad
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
        private Nullable<long> _iDEntidad;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<long> IDUsuarioAsignado
        {
            get
            {
                return _iDUsuarioAsignado;
            }
            set
            {
                // Assigning the same user id again does not reach RecordOriginalValue, so it
                // neither records an original value nor changes the state.
                if (_iDUsuarioAsignado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAsignado", _iDUsuarioAsignado);
                    _iDUsuarioAsignado = value;
                    OnPropertyChanged("IDUsuarioAsignado");
                }
            }
        }
        private Nullable<long> _iDUsuarioAsignado;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<long> IDArea
        {
            get
            {
                return _iDArea;
            }
            set
            {
                if (_iDArea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArea", _iDArea);
                    _iDArea = value;
                    OnPropertyChanged("IDArea");
                }
            }
        }
        private Nullable<long> _iDArea;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public int tEstado
        {
            get
            {
                return _tEstado;
            }
            set
            {
                if (_tEstado != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'tEstado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        private int _tEstado;
        
    	/// <summary>
    	/// Typed view over tEstado, with the same key guard and a notification name of "tEstado"
    	/// rather than "Estado".
    	/// </summary>
    	public MileLio.Commons.Utils.EstadoNotificacion Estado
    	{
    		get
    		{
    			return (MileLio.Commons.Utils.EstadoNotificacion)this.tEstado;
    		}
    		set
    		{
    			this.tEstado = (int)value;
    		}
    	}
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public System.DateTime FechaNotificacion
        {
            get
            {
                return _fechaNotificacion;
            }
            set
            {
                // DateTime equality compares ticks only, so a value with the same ticks but a
                // different Kind is treated as equal and is not stored.
                if (_fechaNotificacion != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'FechaNotificacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _fechaNotificacion = value;
                    OnPropertyChanged("FechaNotificacion");
                }
            }
        }
        private System.DateTime _fechaNotificacion;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public Nullable<long> IDNotificacionRelacionada
        {
            get
            {
                return _iDNotificacionRelacionada;
            }
            set
            {
                // Non-key pattern: a new related-notification id is recorded and notified but
                // never rejected, whatever the tracker state.
                if (_iDNotificacionRelacionada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDNotificacionRelacionada", _iDNotificacionRelacionada);
                    _iDNotificacionRelacionada = value;
                    OnPropertyChanged("IDNotificacionRelacionada");
                }
            }
        }
        private Nullable<long> _iDNotificacionRelacionada;
    
    	/// <summary>
    	/// No Metadata Documentation available.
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
                // A key property even though it is an audit field, so it cannot change once the
                // entity is tracked and not Added.
                if (_usrCreacion != value)
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'UsrCreacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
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
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Compared through EqualityComparer.BinaryEquals rather than !=, because != on
                // arrays only compares references.
                if (!EqualityComparer.BinaryEquals(_rowVersion, value))
                {
    				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    				{
    					throw new InvalidOperationException("The property 'RowVersion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    				}
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        public System.DateTime FechaCreacion
        {
            // Plain access with no DataMember, no tracking and no notification. Under the
            // data-contract opt-in model this value is not serialized, and changing it leaves the
            // tracker state alone.
            get { return _fechaCreacion; }
            set { _fechaCreacion = value;}
        }
        private System.DateTime _fechaCreacion;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        public Nullable<System.DateTime> FechaModificacion
        {
            // Untracked like FechaCreacion: it is not a data member, raises no PropertyChanged and
            // never marks the entity Modified.
            get { return _fechaModificacion; }
            set { _fechaModificacion = value;}
        }
        private Nullable<System.DateTime> _fechaModificacion;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string SucursalDestinoNombre
        {
            get
            {
                return _sucursalDestinoNombre;
            }
            set
            {
                if (_sucursalDestinoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDestinoNombre", _sucursalDestinoNombre);
                    _sucursalDestinoNombre = value;
                    OnPropertyChanged("SucursalDestinoNombre");
                }
            }
        }
        private string _sucursalDestinoNombre;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string SucursalOrigenNombre
        {
            get
            {
                return _sucursalOrigenNombre;
            }
            set
            {
                if (_sucursalOrigenNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalOrigenNombre", _sucursalOrigenNombre);
                    _sucursalOrigenNombre = value;
                    OnPropertyChanged("SucursalOrigenNombre");
                }
            }
        }
        private string _sucursalOrigenNombre;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                if (_empresa != value)
                {
                    ChangeTracker.RecordOriginalValue("Empresa", _empresa);
                    _empresa = value;
                    OnPropertyChanged("Empresa");
                }
            }
        }
        private string _empresa;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string Area
        {
            get
            {
                return _area;
            }
            set
            {
                if (_area != value)
                {
                    ChangeTracker.RecordOriginalValue("Area", _area);
                    _area = value;
                    OnPropertyChanged("Area");
                }
            }
        }
        private string _area;
    
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public string UsuarioAsignado
        {
            get
            {
                return _usuarioAsignado;
            }
            set
            {
                if (_usuarioAsignado != value)
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAsignado", _usuarioAsignado);
                    _usuarioAsignado = value;
                    OnPropertyChanged("UsuarioAsignado");
                }
            }
        }
        private string _usuarioAsignado;

    	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    	protected virtual void OnPropertyChanged(String propertyName)
    	{
    	    // These are exact comparisons, so Unchanged, Modified or any combined flag value
    	    // becomes Modified. Added stays Added and Deleted stays Deleted, so a new or deleted
    	    // entity is not turned into Modified. ChangeTrackingEnabled is not consulted here.
    	    if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
    		{
    	        ChangeTracker.State = ObjectState.Modified;
    		}
    	    // Handlers can only be attached through the explicit INotifyPropertyChanged event. The
    	    // null check skips raising when no handler is attached.
    	    if (_propertyChanged != null)
    	    {
    	        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    	    }
    	}

		/// <summary>
		/// Raises PropertyChanged without touching the tracker, so a change reported here leaves
		/// State as it was.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
		    if (_propertyChanged != null)
		    {
		        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}

        /// <summary>
        /// Explicit interface implementation: callers must see the object as INotifyPropertyChanged
        /// to subscribe. Both accessors forward to the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        
        #endregion

        /// <summary>
        /// Null until the ChangeTracker getter first runs or a tracker is assigned.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
    	/// <summary>
    	/// No Metadata Documentation available.
    	/// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The first read builds a tracker and subscribes HandleObjectStateChanging. Every
            // setter reads ChangeTracker, so none of them ever sees a null tracker.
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
                // Unsubscribes from the old tracker before replacing it, so the discarded tracker
                // can no longer call this entity's handler. Assigning null leaves no subscription,
                // and the next read creates a fresh tracker.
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
        /// Reacts only when the reported new state is Deleted; every other transition is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // ClearNavigationProperties is empty in this class, so this call does nothing
                // unless an override supplies a body.
                ClearNavigationProperties();
            }
        }
        
        #region Association Fixup

		/// <summary>
		/// Its signature matches the ObjectStateChanging handler, so it can be subscribed to
		/// another object's tracker. When that tracker reports Deleted as the new state,
		/// MarkAsDeleted is called on this entity.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}

        #endregion

        #region Serialization & Deserialization
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
          // Set before the serializer fills members, so the flag is true for the whole time
          // setters run during deserialization.
          this.IsDeserializing = true;
        }
        
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
          // Cleared once every member is filled, then tracking is turned on. Reading ChangeTracker
          // here creates a tracker if none was deserialized, so tracking ends up enabled either
          // way.
          this.IsDeserializing = false;
          this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. The private setter
        /// means only this class changes it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        #endregion

        #region Methods

        /// <summary>
        /// Clears out all of the navigation properties that this entity might contain.  This is generally used in change tracking scenarios when an entity goes from the Added or Modified state to the Deleted state.  When that happens, you want to get rid of any stale data (such as original foreign key values in navigation properties), and make it look like it did when it was [most likely] originally queried.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        
        #endregion

        /// <summary>
        /// Defers to the base hash instead of combining key property values, so the hash stays the
        /// same when key setters change those values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
	}
}
