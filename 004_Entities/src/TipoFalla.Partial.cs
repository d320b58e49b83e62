/*
 * Self-tracking entity for a fault type. It holds a name, a description, audit fields, six generic
 * data slots, a row version, a deletion flag and a collection of FallaMercaderia children. Every
 * scalar setter ignores unchanged values, records the prior value in the ObjectChangeTracker, then
 * calls OnPropertyChanged, which also moves an unchanged object to Modified. The child collection
 * is wired to FixupFallasMercaderia, so adding or removing items keeps each item's TipoFalla back
 * reference and the tracker's collection records in step. Deserialization suspends that fixup and
 * switches tracking on when it finishes, and a move to Deleted empties the children.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using System.ComponentModel;

using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity during DataContract serialization, so the cycle from
    /// TipoFalla to its children and back through their TipoFalla reference can be serialized.
    /// KnownType lets the serializer resolve the child type.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(FallaMercaderia))]
    public class TipoFalla : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Alias of IDTipoFalla over the same field. Its private setter writes the field directly,
        /// skipping the key guard and change notification.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDTipoFalla;
            }
            private set
            {
                _iDTipoFalla = value;
            }
        }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDTipoFalla"; } }

        /// <summary>
        /// The empty private setter discards any assigned value, so this always reads the same
        /// constant that StaticIDPropertyName returns.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDTipoFalla"; } private set { } }

        [DataMember]
        // Indica si la clase tiene una propiedad que corresponde a un identificador único
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        // Indica si la clase tiene una propiedad que corresponde a un identificador único
        public bool HasOnePropertyID { get { return true; } private set { } }
        
        /// <summary>
        /// Primary key, and unlike the other scalars it records no original value. Once tracking is
        /// on, it may change only while the object is Added: a tracked Unchanged entity with key 7
        /// throws when assigned 8.
        /// </summary>
        [DataMember]
        public long IDTipoFalla
        {
            get { return _iDTipoFalla; }
            set
            {
                if (_iDTipoFalla != value)
                {
                    // The guard runs before the write, so a rejected change leaves the field
                    // untouched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoFalla' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoFalla = value;
                    OnPropertyChanged("IDTipoFalla");
                }
            }
        }
        private long _iDTipoFalla;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The original is recorded before the field is overwritten, so the tracker
                    // keeps the pre-change value. Because strings compare by value in the guard
                    // above, reassigning an equal string records nothing and leaves the state as
                    // it is.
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
    
        /// <summary>
        /// Audit fields required by ISTAuditableEntity. They follow the same record-then-notify
        /// pattern, and nothing in this class assigns them.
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
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // Lifted comparison on Nullable<long>: null against null counts as equal, null
                // against a value as different.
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
                // With double, != treats NaN as unequal to itself, so assigning NaN over NaN still
                // records and notifies.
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
                // Arrays compare by reference here. Assigning a new array with identical bytes
                // still counts as a change, records the old array and marks the object Modified.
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


        #region Service methods

        /// <summary>
        /// Returns exactly one unique constraint, on Nombre alone, built with a null first
        /// argument.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>()
            {
                new UniqueConstraint<TipoFalla>(null, x => x.Nombre)
            };
        }

        /// <summary>
        /// The TrimOrEmpty results are assigned back through the setters, so any value they change
        /// records its original and marks the object Modified. After that, Nombre must be non-empty
        /// and at most 300 characters, and Descripcion at most 500. The first failure throws
        /// InvalidPropertyValueException; for example, a 301-character Nombre throws with 301 and
        /// 300.
        /// </summary>
        public void Validate()
        {
            Nombre = Nombre.TrimOrEmpty();
            Descripcion = Descripcion.TrimOrEmpty();

            // Checks run in order, so an empty Nombre is reported before any length problem.
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (Nombre.Length > 300)
                throw new InvalidPropertyValueException(this, "Nombre", Nombre.Length, 300);
            if (Descripcion != null && Descripcion.Length > 500)
                throw new InvalidPropertyValueException(this, "Descripcion", Descripcion.Length, 500);
        }

        /// <summary>
        /// Si ID > 0 devuelve el valor del ID, caso contrario delega en base.GetHashCode()
        /// </summary>
        public override int GetHashCode()
        {
            // A positive ID is its own hash, so ID 42 hashes to 42. The long-to-int cast keeps the
            // low 32 bits in an unchecked context, so 4294967338 also hashes to 42. An ID of 0 or
            // less falls back to the reference-based hash, so the value differs before and after a
            // positive key is assigned.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual. Keep GetHashCode above
        /// consistent with whatever that method treats as equal.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        /// <summary>
        /// Returns the raw Nombre, which can be null before it is assigned.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        #endregion
    
        #region Navigation Properties

        /// <summary>
        /// Children linked to this fault type. The getter creates the collection lazily and hooks
        /// FixupFallasMercaderia, so a collection that was never assigned still keeps back
        /// references in sync.
        /// </summary>
        [DataMember]
        public TrackableCollection<FallaMercaderia> FallasMercaderia
        {
            get
            {
                if (_fallasMercaderia == null)
                {
                    _fallasMercaderia = new TrackableCollection<FallaMercaderia>();
                    _fallasMercaderia.CollectionChanged += FixupFallasMercaderia;
                }
                return _fallasMercaderia;
            }
            set
            {
                // Assigning the same instance again is a no-op.
                if (!ReferenceEquals(_fallasMercaderia, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // during a manual property set. With tracking on, callers must add and remove
                    // items instead, so that each change is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked first, so its later edits no longer reach
                    // this entity; the new one is hooked below.
                    if (_fallasMercaderia != null)
                    {
                        _fallasMercaderia.CollectionChanged -= FixupFallasMercaderia;
                    }
                    _fallasMercaderia = value;
                    if (_fallasMercaderia != null)
                    {
                        _fallasMercaderia.CollectionChanged += FixupFallasMercaderia;
                    }
                    // No notification is raised during a manual set. This path never marks the
                    // object Modified, unlike the scalar setters.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FallasMercaderia");
                }
            }
        }


        private TrackableCollection<FallaMercaderia> _fallasMercaderia;

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Added and Deleted are left as they are, and any other state becomes Modified before
        /// listeners are told of the change.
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
        /// Notifies listeners only, without touching ChangeTracker.State.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Backing delegate for the explicitly implemented PropertyChanged, which subscribers can
        /// reach only through an INotifyPropertyChanged reference.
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

        #region IObjectWithChangeTracker Members

        /// <summary>
        /// Created lazily, so reading it never yields null. Every scalar setter goes through it, so
        /// even the first assignment creates a tracker.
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
                // The state-change handler moves from the old tracker to the new one, so only the
                // current tracker can trigger ClearNavigationProperties. Null may be assigned, and
                // the next read then builds a fresh tracker.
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
        
        /// <summary>
        /// This method is called when the value of the object's ChangeTracker.ObjectState property changes.
        /// It allows us to be notified when the ObjectState changes to Deleted so we can automatically mark
        /// the object's children as Deleted. This way we don't have to call DeleteObject for every child object
        /// contained by this object.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted matters here; any other new state is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// An EventHandler delegate that fires after the MarkAsDeleted method has been called on this object.
        /// We attach this handler on the ObjectStateManager to the ObjectDeleted event when starting change tracking.
        /// We listen for changes on the graph and process them.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When the sender's new state is Deleted, this entity is marked deleted as well
            // through MarkAsDeleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Deserialization Methods

        /// <summary>
        /// Runs before members are populated, and the flag it sets is read by
        /// FixupFallasMercaderia.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared first so later collection edits are fixed up, then tracking is
            // enabled. Every deserialized TipoFalla therefore arrives with tracking switched on.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected bool IsDeserializing { get; private set; }

        #endregion

        #region Private Methods
    
        /// <summary>
        /// Called when the object moves to Deleted. It is virtual, so a subclass can clear further
        /// navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            FallasMercaderia.Clear();
        }

        // This method is called by the set accessor of each navigation property.
        // This method keeps the inverse navigation property in sync whenever one
        // end of a relationship changes. For more info, go to: http://msdn.microsoft.com/en-us/library/cc645763.aspx
        private void FixupFallasMercaderia(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returns early while IsDeserializing is set, so items the serializer adds neither get
            // their back reference rewritten nor get recorded as additions.
            if (IsDeserializing)
            {
                return;
            }
            // Each added item is pointed back at this TipoFalla. When this entity is tracked, an
            // untracked item starts tracking and the addition is recorded under
            // "FallasMercaderia", so adding an untracked child to a tracked parent leaves both
            // tracked.
            if (e.NewItems != null)
            {
                foreach (FallaMercaderia item in e.NewItems)
                {
                    item.TipoFalla = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FallasMercaderia", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (FallaMercaderia item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, so an item
                    // already moved to another TipoFalla keeps its new parent. When tracking is
                    // on, the removal is recorded either way.
                    if (ReferenceEquals(item.TipoFalla, this))
                    {
                        item.TipoFalla = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FallasMercaderia", item);
                    }
                }
            }
        }

        #endregion

    }
}
