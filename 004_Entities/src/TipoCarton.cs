/*
 * Holds one carton-type record as a self-tracking entity. Each primitive setter does nothing when
 * the value is unchanged. Otherwise it records the old value in an ObjectChangeTracker, stores the
 * new one and raises property-changed, which also moves the tracker state to Modified unless it is
 * Added or Deleted. The Cartons collection is created on first use and wired to FixupCartons,
 * which keeps each Carton's TipoCarton reference pointing here and records additions and removals
 * while tracking is on. During deserialization a flag suppresses that fixup until the object is
 * complete, after which tracking is switched on.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons.Interfaces;

    [KnownType(typeof(Carton))]
    [DataContract(IsReference=true)]
    public partial class TipoCarton: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Mirrors IDTipoCarton. The private setter is empty, so any value arriving for ID through
        /// deserialization is discarded and ID always reads the key field.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTipoCarton; }
            private set { }
        }
    
        /// <summary>
        /// Returns the same fixed name as IDPropertyName, so callers without an instance can find
        /// the key property.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTipoCarton";}
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTipoCarton";}
            private set { }
        }
    
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true;}
        }

        /// <summary>
        /// Always true: the key is the single property IDTipoCarton, which matches the shared
        /// HasOnePropertyID and StaticHasOnePropertyID answers.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true;}
            private set { }
        }
    
    
        /// <summary>
        /// Setting the same value is a no-op even on a tracked object. Unlike the other properties,
        /// no original value is recorded, because a key may only change while tracking is off or
        /// the object is Added.
        /// </summary>
        [DataMember]
        public long IDTipoCarton
        {
            get { return _iDTipoCarton; }
            set 
            {
                if (_iDTipoCarton != value)
                {
                    // Example: on a loaded object in the Unchanged state with tracking enabled,
                    // assigning a different key throws. The same assignment on a new Added object
                    // succeeds.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoCarton' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoCarton = value;
                    OnPropertyChanged("IDTipoCarton");
                }
            }
        }
        private long _iDTipoCarton;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value must be recorded before the field is overwritten; reversing
                    // these two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
        [DataMember]
        public  Nullable<double> Largo
        {
            get { return _largo; }
            set
            {
                // The lifted != treats null and a number as different. So going from null to 0.0
                // counts as a change, is recorded and marks the object Modified.
                if (_largo != value)
                {
                    ChangeTracker.RecordOriginalValue("Largo", _largo);
                    _largo = value;
                    OnPropertyChanged("Largo");
                }
            }
        }
        private Nullable<double> _largo;
    
        [DataMember]
        public  Nullable<double> Ancho
        {
            get { return _ancho; }
            set
            {
                if (_ancho != value)
                {
                    ChangeTracker.RecordOriginalValue("Ancho", _ancho);
                    _ancho = value;
                    OnPropertyChanged("Ancho");
                }
            }
        }
        private Nullable<double> _ancho;
    
        [DataMember]
        public  Nullable<double> Altura
        {
            get { return _altura; }
            set
            {
                if (_altura != value)
                {
                    ChangeTracker.RecordOriginalValue("Altura", _altura);
                    _altura = value;
                    OnPropertyChanged("Altura");
                }
            }
        }
        private Nullable<double> _altura;
    
        [DataMember]
        public  Nullable<double> PesoCartonVacio
        {
            get { return _pesoCartonVacio; }
            set
            {
                if (_pesoCartonVacio != value)
                {
                    ChangeTracker.RecordOriginalValue("PesoCartonVacio", _pesoCartonVacio);
                    _pesoCartonVacio = value;
                    OnPropertyChanged("PesoCartonVacio");
                }
            }
        }
        private Nullable<double> _pesoCartonVacio;
    
        /// <summary>
        /// Unlike the nullable audit fields below, this is a plain long, so a new object starts
        /// with 0 until it is assigned.
        /// </summary>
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
        public  Nullable<long> UsrModificacion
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
        public  Nullable<System.DateTime> FechaModificacion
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
        public  Nullable<double> Dato1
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
        public  Nullable<double> Dato2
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
        public  Nullable<double> Dato3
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
                // Arrays are compared by reference, not by content. Assigning a new array with
                // identical bytes still records an original value and marks the object Modified.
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
        /// Stored and tracked like any other primitive. In this class it has no link to
        /// ObjectState.Deleted or to ClearNavigationProperties.
        /// </summary>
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
        public TrackableCollection<Carton> Cartons
        {
            // The collection is created on first read and subscribed to FixupCartons right away,
            // so items added to it get their back-reference set from the start.
            get
            {
                if (_cartons == null)
                {
                    _cartons = new TrackableCollection<Carton>();
                    _cartons.CollectionChanged += FixupCartons;
                }
                return _cartons;
            }
            set
            {
                if (!ReferenceEquals(_cartons, value))
                {
                    // The whole collection can only be replaced while tracking is off or while the
                    // tracker's ManualPropertySet flag is on. Otherwise the assignment throws, and
                    // callers must add and remove items instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
        
                    // The handler is detached from the old collection first, so later edits to
                    // that collection no longer run fixup against this object.
                    if (_cartons != null)
                    {
                        _cartons.CollectionChanged -= FixupCartons;
                    }
                    _cartons = value;
                    if (_cartons != null)
                    {
                        _cartons.CollectionChanged += FixupCartons;
                    }
                    // No notification is raised while ManualPropertySet is on; otherwise listeners
                    // learn that Cartons was replaced.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cartons");
                }
            }
        }

        private TrackableCollection<Carton> _cartons;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Every primitive setter ends here. Unchanged becomes Modified, while Added and Deleted
        /// are kept so a new or deleted object is not demoted. The state is assigned whether or not
        /// ChangeTrackingEnabled is set.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Navigation changes only notify listeners. They never alter ChangeTracker.State.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must reach the event through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        #region ObjectState Management

        [DataMember]
        public ObjectChangeTracker ChangeTracker

        {
            // A tracker is created on first access, so ChangeTracker is never null when read. Each
            // tracker, whether created here or assigned, is subscribed to
            // HandleObjectStateChanging.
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
                // The handler moves from the old tracker to the new one, so state changes on a
                // discarded tracker no longer clear this object's Cartons.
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
        /// NonSerialized only affects binary-style serialization. The data contract carries the
        /// tracker through the ChangeTracker DataMember property.
        /// </summary>
        [NonSerialized]
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted matters here. A deleted object drops its Carton links through
            // ClearNavigationProperties, and other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing
        {
            get;
            private set;
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, FixupCartons returns at once, so the serializer can fill
            // Cartons without touching each item's TipoCarton or recording additions.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled. Reading ChangeTracker here also
            // creates a tracker if none came with the data.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any state other than Deleted is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the Cartons getter means a collection that was never read is created,
            // empty, before it is cleared.
            Cartons.Clear();
        }
    
        #endregion
    
        #region Association Fixup
    
        private void FixupCartons(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Incoming data already holds both ends of each association, so fixup during
            // deserialization would only repeat or record them.
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Carton item in e.NewItems)
                {
                    // Each added Carton is pointed back at this object, even when tracking is off.
                    item.TipoCarton = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A child that is not yet tracking starts tracking when it joins a tracked
                        // parent. Its addition is then recorded under the name Cartons.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cartons", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Carton item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A Carton already
                    // reassigned to another TipoCarton keeps that link.
                    if (ReferenceEquals(item.TipoCarton, this))
                    {
                        item.TipoCarton = null;
                    }
                    // A removal is recorded only while tracking is on; with tracking off, only the
                    // back-reference is touched.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cartons", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Equals
        public override int GetHashCode()
        {
            // A positive ID becomes the hash through an unchecked cast. For example, ID 5 gives 5,
            // and 4294967301 also gives 5 because only the low 32 bits survive. An ID of zero or
            // less falls back to the reference hash. The hash therefore changes once a key is
            // assigned, so the key should not change while the object is in a hash-based
            // collection.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
        #endregion
    }
}
