using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.ComponentModel;

namespace MileLio.Entities
{
    #region Entidades
    /// <summary>
    /// No hay documentación sobre esta entidad
    /// </summary>
    [KnownType(typeof(UnidadFisica))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(InventarioSKU))]
    public class InventarioSKUUnidadFisica: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        // Disable warnings about not calling properties with ID, since by testing type we know that we're dealing with a simple key.
    	#pragma warning disable 0252, 0253
    	
        #region Clave
    
        /// <summary>
        /// La entidad tiene una clave compuesta, por lo que no se puede obtener un ID único.
        /// </summary>
        [IgnoreDataMember]
        public long ID
        {
            // The key is the pair IDInventarioSKU and IDUnidadFisica, so any read of ID throws.
            // Generic code must check HasOnePropertyID first and use the two key properties
            // instead.
            get
            {
                throw new ErrorDeProgramacionException("La entidad 'InventarioSKUUnidadFisica' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }
    
        /// <summary>
        /// Indica si la entidad tiene una única propiedad como clave.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return false;
            }
        }
    
        /// <summary>
        /// Indica si la entidad tiene una única propiedad como clave.
        /// </summary>
        public bool HasOnePropertyID
        {
            get
            {
                return false;
            }
        }
    
        /// <summary>
        /// La entidad tiene una clave compuesta, por lo que no tiene un nombre de propiedad ID.
        /// </summary>
        public string IDPropertyName
        {
            // Throws for the same reason as ID. The name only exists when HasOnePropertyID is
            // true, which it never is here.
            get
            {
                throw new ErrorDeProgramacionException("La entidad 'InventarioSKUUnidadFisica' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
            }
        }
    
        #endregion

        #region Primitive Properties
    
        private long _iDUnidadFisica;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public long IDUnidadFisica
        {
            get
            {
                return _iDUnidadFisica;
            }
            set
            {
                // Assigning the same value does nothing: it neither checks the key rule nor marks
                // the entity Modified.
                if (_iDUnidadFisica != value)
                {
                    // A key property may change only while tracking is off or the entity is still
                    // Added. After that the row identity is fixed.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDUnidadFisica" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // During deserialization members arrive in no guaranteed order, so the
                    // navigation may be set before its key. Clearing it here would drop a valid
                    // reference.
                    if (!IsDeserializing)
                    {
                        // A loaded UnidadFisica with a different ID would contradict the new key.
                        // Setting it to null runs FixupUnidadFisica, which removes this row from
                        // that unit's InventariosSKUs.
                        if (UnidadFisica != null && UnidadFisica.IDUnidadFisica != value)
                        {
                            UnidadFisica = null;
                        }
                    }
                    _iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
    
        private long _iDInventarioSKU;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public long IDInventarioSKU
        {
            get
            {
                return _iDInventarioSKU;
            }
            set
            {
                if (_iDInventarioSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDInventarioSKU" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Same consistency rule as IDUnidadFisica: a mismatched InventarioSKU is
                        // detached before the new key is stored.
                        if (InventarioSKU != null && InventarioSKU.IDInventarioSKU != value)
                        {
                            InventarioSKU = null;
                        }
                    }
                    _iDInventarioSKU = value;
                    OnPropertyChanged("IDInventarioSKU");
                }
            }
        }
    
        private bool _teorica;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public bool Teorica
        {
            get
            {
                return _teorica;
            }
            set
            {
                if (_teorica != value)
                {
                    // The previous value is recorded before the field changes, so the tracker
                    // keeps what was there before the edit.
                    ChangeTracker.RecordOriginalValue("Teorica", _teorica);
                    _teorica = value;
                    OnPropertyChanged("Teorica");
                }
            }
        }
    
        private bool _contada;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public bool Contada
        {
            get
            {
                return _contada;
            }
            set
            {
                if (_contada != value)
                {
                    ChangeTracker.RecordOriginalValue("Contada", _contada);
                    _contada = value;
                    OnPropertyChanged("Contada");
                }
            }
        }
    
        private Nullable<double> _stockteorico;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public Nullable<double> Stockteorico
        {
            get
            {
                return _stockteorico;
            }
            set
            {
                // Nullable comparison: null versus 0 counts as a change, and null versus null does
                // not.
                if (_stockteorico != value)
                {
                    ChangeTracker.RecordOriginalValue("Stockteorico", _stockteorico);
                    _stockteorico = value;
                    OnPropertyChanged("Stockteorico");
                }
            }
        }
    
        private Nullable<double> _stockcontado;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public Nullable<double> Stockcontado
        {
            get
            {
                return _stockcontado;
            }
            set
            {
                if (_stockcontado != value)
                {
                    ChangeTracker.RecordOriginalValue("Stockcontado", _stockcontado);
                    _stockcontado = value;
                    OnPropertyChanged("Stockcontado");
                }
            }
        }
    
        private long _usrCreacion;
        /// <summary>
        /// Hace referencia al Id del usuario que creó el item.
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
    
        private System.DateTime _fechaCreacion;
        /// <summary>
        /// Guarda la fecha de creación del objeto
        /// </summary>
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
        /// <summary>
        /// Guarda el Id del Usuario que fue que modificó el registro.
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
    
        private Nullable<System.DateTime> _fechaModificacion;
        /// <summary>
        /// Guarda la fecha y hora en la que se modificó el registro.
        /// </summary>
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
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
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
    
        private Nullable<double> _dato2;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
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
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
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
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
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
    
        private string _dato5;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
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
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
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
        /// <summary>
        /// No hay documentación sobre esta Propiedad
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
                // Arrays compare by reference. A new array with identical bytes still records a
                // change and marks the entity Modified.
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
    
        private InventarioSKU _inventarioSKU;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public InventarioSKU InventarioSKU
        {
            get
            {
                return _inventarioSKU;
            }
            set
            {
                // Compares instances, not keys, so a different object carrying the same
                // IDInventarioSKU still goes through fixup.
                if (!ReferenceEquals(_inventarioSKU, value))
                {
                    var previousValue = _inventarioSKU;
                    // This is an identifying relationship. Once the row is tracked and not Added,
                    // a new parent must carry the same IDInventarioSKU as this row's key.
                    // Assigning null skips this check.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDInventarioSKU != value.IDInventarioSKU)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    _inventarioSKU = value;
                    // With ManualPropertySet the field is written raw: no collection fixup, no key
                    // copy and no notification.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupInventarioSKU(previousValue);
                        OnNavigationPropertyChanged("InventarioSKU");
                    }
                }
            }
        }
    
        private UnidadFisica _unidadFisica;
        /// <summary>
        /// No hay documentación de la Propiedad en la base de datos.
        /// </summary>
        [DataMember]
        public UnidadFisica UnidadFisica
        {
            get
            {
                return _unidadFisica;
            }
            set
            {
                if (!ReferenceEquals(_unidadFisica, value))
                {
                    var previousValue = _unidadFisica;
                    // Same rule as for InventarioSKU, checked against IDUnidadFisica.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDUnidadFisica != value.IDUnidadFisica)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    _unidadFisica = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadFisica(previousValue);
                        OnNavigationPropertyChanged("UnidadFisica");
                    }
                }
            }
        }

    #endregion

    #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Any scalar change moves Unchanged to Modified. Added and Deleted are kept, so an insert
        /// or a delete is never turned into an update.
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
        /// Navigation changes only notify. The state changes, if at all, through the key copy made
        /// by the fixup.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
            
        /// <summary>
        /// Exposed only through the explicit INotifyPropertyChanged implementation, so subscribers
        /// must go through the interface.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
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
    
        #endregion
    
        #region ChangeTracking Members
    
        /// <summary>
        /// Gets and sets the <see cref="ChangeTracker" />
        /// associated with this object.
        /// If you are using the Self-Tracking Entity (STE) generator this property
        /// will be stamped on your object.  If you are using POCO entities, you will
        /// need to add this property to your class.  For an example of this, look at
        /// the DevelopmentTasks\SelfTrackingEntities\CSharp\CustomerPoco.cs or
        /// DevelopmentTasks\SelfTrackingEntities\VisualBasic\CustomerPoco.vb.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first access, so the getter never returns null, and the
            // state handler is attached at creation.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the state handler from the old tracker to the new one. Null is accepted, and
            // the next get then creates a fresh tracker.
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
        /// Handles the notification when the state of the object is changing.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted clears both navigations. This removes the row from the parents'
            // collections while the key values stay set.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Marks this object as deleted when the parent object it depends on is being deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Meant to be attached to another object's state change. When that object goes to
            // Deleted, this row is marked deleted too.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Called during deserialization to set IsDeserializing.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is filled, so the setters skip navigation clearing and fixups.
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Called after deserialization to clear IsDeserializing and enable ChangeTracking.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Deserialized objects come back with tracking on, so later edits are recorded right
            // away.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Clears out the references that this object has to its navigation properties.   Does not
        /// clear out the foreign keys.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Assigning null passes the identifying-relationship check and runs each fixup. This
            // detaches the row from both parents without touching IDInventarioSKU or
            // IDUnidadFisica.
            InventarioSKU = null;
            UnidadFisica = null;
        }

    #endregion

    #region Association Fixup
    
        private void FixupInventarioSKU(InventarioSKU previousValue)
        {
            // Skipped during deserialization, because both ends of the association come from the
            // serialized graph.
            if (IsDeserializing)
            {
                return;
            }
    
            // The old parent is detached first, so the row is never listed under two InventarioSKU
            // objects.
            if (previousValue != null && previousValue.UnidadesFisicas.Contains(this))
            {
                previousValue.UnidadesFisicas.Remove(this);
            }
    
            if (InventarioSKU != null)
            {
                // Checked before adding so the row is not added twice.
                if (!InventarioSKU.UnidadesFisicas.Contains(this))
                {
                    InventarioSKU.UnidadesFisicas.Add(this);
                }
                // Copies the parent key through the key setter. That setter throws for a tracked,
                // non-Added row whose value differs, but the navigation setter already rejects
                // that case.
                IDInventarioSKU = InventarioSKU.IDInventarioSKU;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This is a reference comparison, hence the disabled warnings 0252 and 0253.
                // Returning to the originally recorded parent removes the entry, leaving no
                // relationship change. Otherwise the previous parent is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("InventarioSKU")
                    && (ChangeTracker.OriginalValues["InventarioSKU"] == InventarioSKU))
                {
                    ChangeTracker.OriginalValues.Remove("InventarioSKU");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("InventarioSKU", previousValue);
                }
                // A tracked row pulls its parent into tracking, so changes on both sides are
                // recorded.
                if (InventarioSKU != null && !InventarioSKU.ChangeTracker.ChangeTrackingEnabled)
                {
                    InventarioSKU.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupInventarioSKU, applied to UnidadFisica and its InventariosSKUs
        /// collection.
        /// </summary>
        private void FixupUnidadFisica(UnidadFisica previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.InventariosSKUs.Contains(this))
            {
                previousValue.InventariosSKUs.Remove(this);
            }
    
            if (UnidadFisica != null)
            {
                if (!UnidadFisica.InventariosSKUs.Contains(this))
                {
                    UnidadFisica.InventariosSKUs.Add(this);
                }
                IDUnidadFisica = UnidadFisica.IDUnidadFisica;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadFisica")
                    && (ChangeTracker.OriginalValues["UnidadFisica"] == UnidadFisica))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadFisica");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadFisica", previousValue);
                }
                if (UnidadFisica != null && !UnidadFisica.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadFisica.StartTracking();
                }
            }
        }

    #endregion

    #endregion

        #region Metodos
        // Hash Code override pasa que es entidad con llave compuesta
		// Si se quiere cambiar el comportamiento de este método se debe sobreescribir en el archivo 
		// parcial InventarioSKUUnidadFisica.cs que se encuentra en ECM_MileLio
		#pragma warning restore 0252, 0253
		
		public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on every call, so there is no unique constraint besides the
        /// composite key.
        /// </summary>
        public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return new System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint>();
        }

		/// <summary>
		/// Must agree with Equals, so it hashes only the two key parts. Example: IDInventarioSKU 1
		/// and IDUnidadFisica 2 give (1 * 397) ^ 2 = 399. The hash changes when a fixup copies a
		/// new key, so do not change the key of an instance held in a hashed set.
		/// </summary>
		public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap instead of throwing in a checked build.
            return unchecked(IDInventarioSKU.GetHashCode() * 397) ^ IDUnidadFisica.GetHashCode();
        }

        #region Metodos de relaciones

        /// <summary>
        /// Sobreescritura del metodo Equals para poder realizar busquedas achua de listas, 
        /// ya que por defecto las entidaded buscan por referencia y al cargar un agrupador nuevo no funciona
        /// Si se quiere cambiar el comportamiento de este método se debe sobreescribir en el archivo 
        /// parcial InventarioSKU.cs que se encuentra en ECM_MileLio
        /// </summary>
        public override bool Equals(object o)
        {
            // Null or any other type is unequal.
            var t = o as InventarioSKUUnidadFisica;
            if (t == null)
                  return false;
            // Equality uses the key only. Two unsaved rows that both still hold 0 and 0 compare
            // equal, and any lookup based on Equals treats them as one.
            return this.IDInventarioSKU == t.IDInventarioSKU && this.IDUnidadFisica == t.IDUnidadFisica;
        }

        #endregion
        #endregion
    }

    #endregion

}
