/*
 * Represents one possible value of a Parametro that can own a collection of ParametroInst
 * instantiations, and tracks its own changes for serialization across tiers. Scalar setters hand
 * the old value to an ObjectChangeTracker and then call OnPropertyChanged, which moves the tracker
 * state to Modified unless the entity is Added or Deleted. The Parametro setter and the
 * CollectionChanged handler on Instanciaciones run fixup methods that keep both ends of each
 * association and the IDParametro foreign key in step. That fixup is skipped while IsDeserializing
 * is true between the two serialization callbacks, and tracking is switched on once
 * deserialization ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer preserve object identity, so the cycle
    /// between this value and Parametro.ValoresPosibles serializes as references instead of
    /// recursing.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Parametro))]
    [KnownType(typeof(ParametroInst))]
    public class ParametroValor :	IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID reads the same field as IDParametroValor; the private setter discards its input, so
        /// deserializing this member cannot alter the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDParametroValor;
            }
            private set { }
        }

        /// <summary>
        /// These members report that the key is the single property IDParametroValor, both
        /// statically and per instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDParametroValor"; } }

        [DataMember]
        public string IDPropertyName { get { return "IDParametroValor"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        /// <summary>
        /// Key setter: a new value is accepted only when tracking is off or the entity is in the
        /// Added state. For example, a tracked Unchanged entity whose key is set from 5 to 6
        /// throws, and the field keeps 5.
        /// </summary>
        [DataMember]
        public long IDParametroValor
        {
            get { return _iDParametroValor; }
            set
            {
                if (_iDParametroValor != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDParametroValor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDParametroValor = value;
                    OnPropertyChanged("IDParametroValor");
                }
            }
        }
        private long _iDParametroValor;
    
        [DataMember]
        public string Valor
        {
            get { return _valor; }
            set
            {
                if (_valor != value)
                {
                    // The tracker receives the value from before the assignment, which is why this
                    // call precedes the field write; the same order is used by every scalar setter
                    // below.
                    ChangeTracker.RecordOriginalValue("Valor", _valor);
                    _valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
        private string _valor;
    
        [DataMember]
        public long IDParametro
        {
            get { return _iDParametro; }
            set
            {
                if (_iDParametro != value)
                {
                    ChangeTracker.RecordOriginalValue("IDParametro", _iDParametro);
                    // During deserialization the loaded Parametro is left alone, because members
                    // may arrive in any order. Otherwise, a key that no longer matches drops the
                    // navigation reference. For example, with Parametro.IDParametro = 3, setting 4
                    // nulls Parametro, and FixupParametro then removes this from that parent's
                    // ValoresPosibles before the new key is stored.
                    if (!IsDeserializing)
                    {
                        if (Parametro != null && Parametro.IDParametro != value)
                        {
                            Parametro = null;
                        }
                    }
                    _iDParametro = value;
                    OnPropertyChanged("IDParametro");
                }
            }
        
        }
        private long _iDParametro;
    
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
        public DateTime FechaCreacion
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
        private DateTime _fechaCreacion;
    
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Byte arrays are compared by reference here, so assigning a different array
                // instance with equal contents still records a change and marks the entity
                // Modified.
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
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

        #endregion

	    #region Navigation Properties
    
        [DataMember]
        public Parametro Parametro
        {
            get { return _parametro; }
            set
            {
                if (!ReferenceEquals(_parametro, value))
                {
                    // With ManualPropertySet on, the field is replaced without fixup or
                    // notification, and previousValue stays null because nothing uses it.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _parametro;
                    _parametro = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup needs the old parent so it can remove this from that parent's
                        // ValoresPosibles before joining the new one.
                        FixupParametro(previousValue);
    
                        OnNavigationPropertyChanged("Parametro");
                    }
                }
            }
        }
        private Parametro _parametro;
    
        /// <summary>
        /// The collection is created on first read with FixupInstanciaciones attached, so items
        /// added through this getter are wired back to this value.
        /// </summary>
        [DataMember]
        public TrackableCollection<ParametroInst>Instanciaciones
        {
            get
            {
                if (_instanciaciones == null)
                {
                    _instanciaciones = new TrackableCollection<ParametroInst>();
                    _instanciaciones.CollectionChanged += FixupInstanciaciones;
                }
                return _instanciaciones;
            }
            set
            {
                 if (!ReferenceEquals(_instanciaciones, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. The handler is moved from the old collection to
                    // the new one, so only the current collection drives fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_instanciaciones != null)
                    {
                        _instanciaciones.CollectionChanged -= FixupInstanciaciones;
                    }
                    _instanciaciones = value;
                    if (_instanciaciones != null)
                    {
                        _instanciaciones.CollectionChanged += FixupInstanciaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Instanciaciones");
                }
            }
        }
        private TrackableCollection<ParametroInst> _instanciaciones;

        #endregion


        #region ChangeTracking
    
        /// <summary>
        /// An Added or Deleted entity keeps that state, and any other state becomes Modified. For
        /// example, an Unchanged entity whose Codigo is set goes to Modified, while an Added one
        /// stays Added.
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
        /// Navigation changes only raise the event here; their change record comes from
        /// FixupParametro or FixupInstanciaciones instead of a state change.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
    	    if (_propertyChanged != null)
    	    {
    		    _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    	    }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so listeners subscribe through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The tracker is created lazily, and the setter moves the ObjectStateChanging
        /// subscription, so only the current tracker can trigger HandleObjectStateChanging.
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
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        
        /// <summary>
        /// When the state moves to Deleted, the entity detaches from its parent and clears its
        /// instantiations, which runs the fixup paths for both associations.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
    	}
    
        /// <summary>
        /// When the sender enters the Deleted state, this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// This flag is true only between OnDeserializingMethod and OnDeserializedMethod, and both
        /// fixup methods return early while it is set.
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
            IsDeserializing = false;
            // A deserialized entity starts recording changes immediately, so later setter calls
            // are tracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            Parametro = null;
            Instanciaciones.Clear();
        }


        #endregion

	    #region Association Fixup
    
        private void FixupParametro(Parametro previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The entity is removed from the old parent first and added to the new one only if
            // absent. That prevents duplicates when the two sides are set in either order.
            if (previousValue != null && previousValue.ValoresPosibles.Contains(this))
            {
                previousValue.ValoresPosibles.Remove(this);
            }
    
            if (Parametro != null)
            {
                if (!Parametro.ValoresPosibles.Contains(this))
                {
                    Parametro.ValoresPosibles.Add(this);
                }
                // The foreign key is synced through its setter, so the old key is recorded and the
                // state becomes Modified. Because the key now matches Parametro, that setter does
                // not null the reference again.
                if (IDParametro != Parametro.IDParametro)
                {
                    IDParametro = Parametro.IDParametro;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original drops the entry, so it no
                // longer counts as a change. For example, with original P1, setting P2 records P1,
                // and setting P1 again removes the record.
                if (ChangeTracker.OriginalValues.ContainsKey("Parametro")
                    && ChangeTracker.OriginalValues["Parametro"] == Parametro)
                {
                    ChangeTracker.OriginalValues.Remove("Parametro");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Parametro", previousValue);
                }
                // Tracking spreads to a newly attached parent that was not yet tracking.
                if (Parametro != null && !Parametro.ChangeTracker.ChangeTrackingEnabled)
                {
                    Parametro.StartTracking();
                }
            }
        }
    
        private void FixupInstanciaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ParametroInst item in e.NewItems)
                {
                    // Each added instantiation is pointed back at this value; under tracking it is
                    // also started and logged as an addition to Instanciaciones.
                    item.Valor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Instanciaciones", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ParametroInst item in e.OldItems)
                {
                    // Valor is cleared only if the removed item still points here, so an item
                    // already moved to another ParametroValor keeps its new owner.
                    if (ReferenceEquals(item.Valor, this))
                    {
                        item.Valor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Instanciaciones", item);
                    }
                }
            }
        }


        #endregion
    
        /// <summary>
        /// A positive ID supplies the hash, and the cast keeps only the low 32 bits (for example,
        /// 4294967297 becomes 1). A new entity with ID 0 uses the reference hash, so its hash
        /// changes once a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// This returns Valor as is, which is null for an entity with no value set.
        /// </summary>
        public override string ToString()
        {
            return Valor;
        }

        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual, while GetHashCode relies on ID.
        /// </summary>
        public override bool Equals(Object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
