/*
 * Represents a shelving unit of a warehouse aisle as a self-tracking entity. The non-key scalar
 * setters ignore unchanged values. On a real change they record the old value on the
 * ChangeTracker, store the new one and call OnPropertyChanged, which moves the entity to Modified.
 * The link to its Pasillo and its Estantes and Ubicaciones collections are kept consistent on both
 * ends by the Fixup methods, which are hooked to the Pasillo setter and to the collections'
 * CollectionChanged events. During data-contract deserialization, IsDeserializing suppresses all
 * fixup, and tracking is switched on once reading ends. Validation, a unique-key description,
 * equality and display text let generic entity code handle it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Estantería de un depósito. Vendría a ser el módulo de la estantería. 
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(DepositoEstante))]
    [KnownType(typeof(DepositoPasillo))]
    [KnownType(typeof(DepositoUbicacion))]
    public class DepositoEstanteria : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID always returns the key field; its private setter discards the value, so ID can never
        /// differ from IDDepositoEstanteria.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDDepositoEstanteria; }
            private set { }
        }
    
        /// <summary>
        /// Gives the key property's name as a string without needing an instance; it returns the
        /// same text as the instance IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDDepositoEstanteria"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDDepositoEstanteria"; } private set { } }
    
        /// <summary>
        /// Declares that the key is a single column, IDDepositoEstanteria; the instance
        /// HasOnePropertyID returns the same constant.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMember]
        public long IDDepositoEstanteria
        {
            get { return _iDDepositoEstanteria; }
            set
            {
                if (_iDDepositoEstanteria != value)
                {
                    // A key change is allowed only while tracking is off or the entity is still
                    // Added. For example, a tracked Modified entity with key 5 set to 6 throws,
                    // while a new Added one accepts it. Unlike the other setters, no original
                    // value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDDepositoEstanteria' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDepositoEstanteria = value;
                    OnPropertyChanged("IDDepositoEstanteria");
                }
            }
        }
        private long _iDDepositoEstanteria;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // The equality guard keeps a repeated assignment of the same value from recording
                // an original value or marking the entity Modified.
                if (_nombre != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker can keep the value the entity held before the edit.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set
            {
                if (_orden != value)
                {
                    ChangeTracker.RecordOriginalValue("Orden", _orden);
                    _orden = value;
                    OnPropertyChanged("Orden");
                }
            }
        }
        private int _orden;
    
        [DataMember]
        public int tLado
        {
            get { return _tLado; }
            // Only code in this assembly can write the raw integer; other code sets the side
            // through the Lado property, which casts to and from this value.
            internal set
            {
                if (_tLado != value)
                {
                    ChangeTracker.RecordOriginalValue("tLado", _tLado);
                    _tLado = value;
                    OnPropertyChanged("tLado");
                }
            }
        }
        private int _tLado;
    
        [DataMember]
        public long IDPasillo
        {
            get { return _iDPasillo; }
            set
            {
                if (_iDPasillo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPasillo", _iDPasillo);
                    // Outside deserialization, a key that no longer matches the loaded Pasillo
                    // drops the reference. For example, with a Pasillo whose IDDepositoPasillo is
                    // 3, setting IDPasillo to 4 sets Pasillo to null, and FixupPasillo then
                    // removes this entity from that pasillo's Estanterias. Because this happens
                    // before the field is written and Pasillo is then null, FixupPasillo does not
                    // write IDPasillo back.
                    if (!IsDeserializing)
                    {
                        if (Pasillo != null && Pasillo.IDDepositoPasillo != value)
                        {
                            Pasillo = null;
                        }
                    }
                    _iDPasillo = value;
        
                    OnPropertyChanged("IDPasillo");
                }
            }
        }
        private long _iDPasillo;
    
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
        public Nullable<double> Dato1
        {
            get { return _dato1; }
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
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
        {
            get { return _dato2; }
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
            get { return _dato3; }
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
            get { return _dato4; }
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
        private string _dato4;
    
        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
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
            get { return _dato6; }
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
            get { return _rowVersion; }
            set
            {
                // The comparison is by array reference, so assigning a new array with identical
                // bytes still counts as a change and is recorded.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<DepositoEstante> Estantes
        {
            get
            {
                // The collection is created on first read and its handler is attached at once, so
                // adding or removing items always runs FixupEstantes.
                if (_estantes == null)
                {
                    _estantes = new TrackableCollection<DepositoEstante>();
                    _estantes.CollectionChanged += FixupEstantes;
                }
                return _estantes;
            }
            set
            {
                if (!ReferenceEquals(_estantes, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. The handler moves from the old collection to the
                    // new one, so only the current collection drives fixup. Items already in an
                    // assigned collection raise no add events and so get no fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_estantes != null)
                    {
                        _estantes.CollectionChanged -= FixupEstantes;
                    }
                    _estantes = value;
                    if (_estantes != null)
                    {
                        _estantes.CollectionChanged += FixupEstantes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Estantes");
                }
            }
        }
        private TrackableCollection<DepositoEstante> _estantes;
    
        [DataMember]
        public DepositoPasillo Pasillo
        {
            get { return _pasillo; }
            set
            {
                if (!ReferenceEquals(_pasillo, value))
                {
                    // With ManualPropertySet on, the previous value is not kept and neither fixup
                    // nor notification runs, so only the field changes.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pasillo;
                    _pasillo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPasillo(previousValue);
                        OnNavigationPropertyChanged("Pasillo");
                    }
                }
            }
        }
        private DepositoPasillo _pasillo;
    
        [DataMember]
        public TrackableCollection<DepositoUbicacion> Ubicaciones
        {
            get
            {
                // This is the same lazy creation and handler hookup as for Estantes, so changes to
                // Ubicaciones always pass through FixupUbicaciones.
                if (_ubicaciones == null)
                {
                    _ubicaciones = new TrackableCollection<DepositoUbicacion>();
                    _ubicaciones.CollectionChanged += FixupUbicaciones;
                }
                return _ubicaciones;
            }
            set
            {
                if (!ReferenceEquals(_ubicaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ubicaciones != null)
                    {
                        _ubicaciones.CollectionChanged -= FixupUbicaciones;
                    }
                    _ubicaciones = value;
                    if (_ubicaciones != null)
                    {
                        _ubicaciones.CollectionChanged += FixupUbicaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Ubicaciones");
                }
            }
        }
        private TrackableCollection<DepositoUbicacion> _ubicaciones;

        #endregion
        #region Change Tracking
    
        #region Property Change
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar edit marks the entity Modified, except when it is Added or Deleted. Those
            // two states are kept so that a new entity stays an insert and a deleted one stays a
            // removal.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }

            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// A navigation change only raises the event and leaves State untouched; the relationship
        /// itself is recorded by the Fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
       
    	/// <summary>
    	/// The interface event is implemented explicitly and forwards to the private
    	/// _propertyChanged, which both notification methods raise.
    	/// </summary>
    	event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// The tracker is created on first access, so every setter can use it without a null check.
        /// The setter moves the ObjectStateChanging subscription to the new tracker, so only the
        /// attached tracker can trigger ClearNavigationProperties.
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
    
        #endregion
        #region ChangeTracking Methods
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition into Deleted clears navigation links; other state changes leave
            // the graph intact.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When the principal entity moves to Deleted, this dependent is marked deleted too;
            // any other state change of the principal is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        #region Deserialization Methods
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag is raised before members are read, so property setters and Fixup handlers
            // skip cleanup of references while both ends are being restored.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once reading ends, the flag is cleared and tracking is enabled. Edits made after
            // deserialization are therefore recorded against the state as it was read.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing 
      	{
      		get;
      		private set;
      	}
        #endregion
        #region NavigationProperty The
    
        /// <summary>
        /// Clears all Navigation properties to their default values
        /// This is used when an object is deleted, because complex graphs don't work very well during serialization
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
                // Reading Estantes or Ubicaciones creates an empty collection if none exists, so
                // clearing never meets null. Setting Pasillo to null runs FixupPasillo, which
                // removes this entity from the pasillo's Estanterias.
                Estantes.Clear();
            Pasillo = null;
                Ubicaciones.Clear();
        }
    
        #endregion
        #region Association Fixup
    
        private void FixupPasillo(DepositoPasillo previousValue)
        {
            // Fixup is skipped while deserializing, so the restored references are left exactly as
            // they were read.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep this entity from being removed when it is absent and from
            // being added twice to the same pasillo's Estanterias.
            if (previousValue != null && previousValue.Estanterias.Contains(this))
            {
                previousValue.Estanterias.Remove(this);
            }
    
            if (Pasillo != null)
            {
                if (!Pasillo.Estanterias.Contains(this))
                {
                    Pasillo.Estanterias.Add(this);
                }
                // The stored key is brought in line with the new Pasillo. For example, after
                // moving from pasillo 3 to pasillo 7, IDPasillo becomes 7. The IDPasillo setter
                // then finds a matching Pasillo and keeps it.
                if (IDPasillo != Pasillo.IDDepositoPasillo)
                {
                    IDPasillo = Pasillo.IDDepositoPasillo;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference now equals the recorded original, for example when it is set
                // back to the first pasillo, the entry is dropped. Otherwise the previous
                // reference is recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("Pasillo")
                    && (ChangeTracker.OriginalValues["Pasillo"] == Pasillo))
                {
                    ChangeTracker.OriginalValues.Remove("Pasillo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Pasillo", previousValue);
                }
                // A newly attached pasillo that is not yet tracked starts tracking, so both ends
                // of the relationship record changes.
                if (Pasillo != null && !Pasillo.ChangeTracker.ChangeTrackingEnabled)
                {
                    Pasillo.StartTracking();
                }
            }
        }
        #endregion
    
        private void FixupEstantes(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Each added shelf gets this unit as its Estanteria. When this entity is tracked,
            // untracked shelves start tracking and the addition is recorded under "Estantes".
            if (e.NewItems != null)
            {
                foreach (DepositoEstante item in e.NewItems)
                {
                        item.Estanteria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Estantes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DepositoEstante item in e.OldItems)
                {
                    // A removed shelf loses its back-reference only if it still points here, so a
                    // shelf already moved to another unit keeps its new parent.
                    if (ReferenceEquals(item.Estanteria, this))
                    {
                        item.Estanteria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Estantes", item);
                    }
                }
            }
        }
        private void FixupUbicaciones(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Added locations get this unit as their Estanteria. With tracking on, they start
            // tracking if needed and are recorded under "Ubicaciones".
            if (e.NewItems != null)
            {
                foreach (DepositoUbicacion item in e.NewItems)
                {
                        item.Estanteria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Ubicaciones", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DepositoUbicacion item in e.OldItems)
                {
                    // As with shelves, a location is unlinked only while its Estanteria is still
                    // this object, and its removal is recorded only while tracking is on.
                    if (ReferenceEquals(item.Estanteria, this))
                    {
                        item.Estanteria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Ubicaciones", item);
                    }
                }
            }
        }
    
        #endregion

        
        public override int GetHashCode()
        {
            // Saved entities hash by their key cast to int, so key 42 gives 42. Entities with a
            // key of 0 or less fall back to the default reference-based hash of object.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
            
                
        #region Other (Non-stored) Properties
        
        /// <summary>
        /// Lado is not a stored member; it casts the stored integer tLado to the enum on read and
        /// back on write. A number with no named member still round-trips.
        /// </summary>
        public Lado Lado { get { return (Lado)tLado; } set { tLado = (int)value; } }
        
        #endregion
        
    	#region ISTEntity
    	
    	public void Validate()
    	{
    		// The normalized name is written back through the setter, so a change in its text is
    		// recorded and can mark the entity Modified. An empty result throws
    		// InvalidPropertyValueException for "Nombre".
    		Nombre = StringUtils.TrimOrEmpty(Nombre);
    		if (String.IsNullOrEmpty(Nombre)) throw new InvalidPropertyValueException(this,"Nombre");
    	}
    	
    	public List<UniqueConstraint> GetUniqueKeyProperties()
    	{
    			// A single unique combination is declared: Nombre, Orden and the pasillo's
    			// IDDepositoPasillo. The pasillo ID is read through the Pasillo navigation, not
    			// through IDPasillo, and the first constructor argument is passed as null.
    			return new List<UniqueConstraint>
				{
					new UniqueConstraint<DepositoEstanteria>(null,x=>x.Nombre,x=>x.Orden,x=>x.Pasillo.IDDepositoPasillo)
				};
    	}

    	public override bool Equals(object o)
    	{
    		// Equality is left entirely to IsEntityEqual, so this type compares nothing itself.
    		return this.IsEntityEqual(o);
    	}
    		
    	
    	#region ToString()
    
    	public override string ToString()
    	{
    		// The text is the name followed by the side in parentheses, using the enum's ToString.
    		// For example, Nombre "A" with an undefined side value 3 gives "A (3)".
    		return Nombre + " ("+Lado+")";
    	}
    
    	#endregion
    	
    	#endregion
        
    }
}
