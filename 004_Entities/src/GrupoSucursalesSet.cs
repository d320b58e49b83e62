/*
 * Defines a serializable entity with a long key, a name, audit fields, six spare Dato fields, a
 * row version and a collection of Sucursal items. Scalar setters skip equal values, record the
 * prior value in ChangeTracker and then call OnPropertyChanged, which moves the state to Modified
 * unless it is Added or Deleted. Edits to Sucursales reach FixupSucursales, which mirrors each
 * addition or removal in the item's GruposSucursales collection and records it while tracking is
 * on. Fixup is paused during deserialization, tracking is switched on after it, and a change to
 * Deleted clears Sucursales.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    /// <summary>
    /// IsReference preserves shared instances on serialization, which the two-way link between this
    /// group and its Sucursal items relies on; KnownType admits Sucursal into the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Sucursal))]
    public class GrupoSucursales : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Alias for IDGrupoSucursales sharing its field; the setter body is empty, so assignments
        /// to ID are ignored.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDGrupoSucursales; }
            private set { }
        }
    
        private long _iDGrupoSucursales;

        /// <summary>
        /// These strings name the key property and must be edited together with IDGrupoSucursales
        /// if it is renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDGrupoSucursales"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDGrupoSucursales"; }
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
        /// <summary>
        /// Equal values return before the tracking check, so reassigning the current key never
        /// throws.
        /// </summary>
        [DataMember]
        public long IDGrupoSucursales
        {
            get
            {
                return _iDGrupoSucursales;
            }
            set
            {
                if (_iDGrupoSucursales != value)
                {
                    // Throws once the entity is tracked and not Added: e.g. tracking on, state
                    // Modified, key 3 assigned 4 gives InvalidOperationException and the field
                    // keeps 3.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDGrupoSucursales' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDGrupoSucursales = value;
                    OnPropertyChanged("IDGrupoSucursales");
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
                // Same early return as every scalar setter here: no original value, no state
                // change and no event when the value is unchanged.
                if (_nombre != value)
                {
                    // Recording precedes assignment so the tracker receives the value being
                    // replaced, not the new one.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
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
                if (_usrCreacion != value)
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
                // Lifted comparison on Nullable<long>: two nulls are equal, while null versus any
                // value, including 0, is a change.
                if (_usrModificacion != value)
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
                // Reference comparison on byte[]: a different array object counts as a change even
                // when its bytes are identical.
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
    
        private TrackableCollection<Sucursal> _sucursales;

        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                // Lazy creation with the fixup handler attached keeps the getter non-null and
                // guarantees later edits reach FixupSucursales.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<Sucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    // While tracking is on, whole-collection replacement is refused unless
                    // ManualPropertySet is set; edits made item by item on the existing collection
                    // still pass through FixupSucursales.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is detached from the old collection before the switch, so the
                    // old one can be edited afterwards without updating this group.
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    // Notification only, without a state change, and skipped when
                    // ManualPropertySet is on.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        #endregion
        #region ChangeTracking
    
        #region Change Tracking
    
        /// <summary>
        /// Any state other than Added or Deleted becomes Modified; for example an Added group that
        /// gets a new Nombre stays Added. The event is raised after the state is updated, so
        /// handlers see the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged only; the tracked state is left as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Only reachable through the INotifyPropertyChanged interface, since that event is
        /// implemented explicitly.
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
    
        private ObjectChangeTracker _changeTracker;
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is built on first use with HandleObjectStateChanging attached, so
                // changes to Deleted are watched from the start.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Unhooks the old tracker before storing the new one, so a discarded tracker can no
            // longer clear Sucursales.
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
        /// Reacts only to the Deleted state, by emptying the navigation collection.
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
        /// Matches the ObjectStateChanging handler signature; attached to another object's tracker,
        /// it marks this group deleted when that object changes to Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// Set for the span between the two serialization callbacks; FixupSucursales returns at
        /// once while it is true.
        /// </summary>
        private bool _isDeserializing;
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }

        /// <summary>
        /// The serializer calls this before reading members, so Sucursales can be filled without
        /// fixup running.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after the members are read: fixup resumes and tracking starts, so later edits are
        /// recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Sucursales is the only collection cleared here; a subclass override can clear more.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Sucursales.Clear();
        }
    
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    // The Contains check keeps this group from being added twice to the same
                    // Sucursal and skips the mirror add when that Sucursal already lists this
                    // group.
                    if (!item.GruposSucursales.Contains(this))
                    {
                        item.GruposSucursales.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A Sucursal added to a tracked group starts tracking too if it was off,
                        // then the addition is recorded under the name Sucursales.
                        if (item.ChangeTracker.ChangeTrackingEnabled == false)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    // Removal is mirrored only when the Sucursal still lists this group, so a
                    // repeat pass finds nothing to remove.
                    if (item.GruposSucursales.Contains(this))
                    {
                        item.GruposSucursales.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }

        #endregion

        #endregion
        #region Methods
        
        /// <summary>
        /// A positive ID is the hash, e.g. ID 7 gives 7; with ID 0 the object hash is used, so the
        /// value changes when a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            else return base.GetHashCode();
        }

        public void Validate()
        {
            // Nombre is normalized with TrimOrEmpty through its setter, which records and flags
            // the change if trimming alters it, and the result must not be empty.
            Nombre = Nombre.TrimOrEmpty();

            if (String.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
        }

        public override string ToString()
        {
            // Null when no name has been set.
            return Nombre;
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Each call returns a fresh list holding a single constraint on Nombre, with null
            // passed as the first argument.
            var res = new List<UniqueConstraint>();

            res.Add(new UniqueConstraint<GrupoSucursales>(null, x => x.Nombre));

            return res;
        }

        public override bool Equals(object o)
        {
            // Delegates to IsEntityEqual; equal entities must still produce equal GetHashCode
            // values, which depend on the ID rule above.
            return this.IsEntityEqual(o);
        }

    
        #endregion

    }
}
