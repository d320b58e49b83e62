/*
 * Defines Transporte, a serializable self-tracking entity with scalar fields, a link to one
 * Proveedor, and collections of HojaRuta and Remito. Each scalar setter skips equal values;
 * otherwise it passes the old value to the ObjectChangeTracker, assigns, and raises
 * PropertyChanged through OnPropertyChanged, which also moves the state to Modified. Navigation
 * setters and the collection CollectionChanged handlers run fixup methods that keep both ends of
 * each association in agreement and record the change in the tracker. While deserialization is
 * running, fixup is suspended by the IsDeserializing flag. Tracking is switched on once
 * deserialization finishes.
 */
using MileLio.Commons.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so cycles survive a
    /// round trip. One such cycle is this entity appearing in its Proveedor's Transportes while
    /// also pointing back to it. The KnownType list names the related entity types reachable
    /// through the navigation properties.
    /// </summary>
    [KnownType(typeof(HojaRuta))]
    [KnownType(typeof(Remito))]
    [DataContract (IsReference = true)]
    [KnownType(typeof(Proveedor))]       
    public class Transporte : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged,ISTAuditableEntity
    {
       
        #region Métodos
        
        public void Validate()
        {
            throw new NotImplementedException();
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
	
        #endregion
	
        #region Primitive Properties
        /// <summary>
        /// ID shares its backing field with IDTransporte. Its private setter writes the field
        /// directly, so it bypasses the key-change guard, original-value recording and
        /// notification.
        /// </summary>
        [DataMember]
        public long ID 
        {
            get { return _iDTransporte; } 
            private set { _iDTransporte = value; }
        }

        /// <summary>
        /// The key property name is a fixed constant here. The static and instance versions return
        /// the same value, and the empty private setters discard whatever is assigned, so
        /// deserialization cannot change them.
        /// </summary>
        [DataMember]
		public static string StaticIDPropertyName { get { return "IDTransporte"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDTransporte"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
	    /// <summary>
	    /// Primary key. Setting it to the value it already has does nothing.
	    /// </summary>
	    [DataMember]
        public long IDTransporte
        {
            get { return _iDTransporte; }
            set
            {
                if (_iDTransporte != value)
                {
                    // Once tracking is on, the key is frozen unless the entity is Added. For
                    // example, an entity in the Unchanged state with key 5 throws here when set to
                    // 6, while a new Added entity may change its key freely. With tracking off,
                    // any change is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTransporte' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTransporte = value;
                    OnPropertyChanged("IDTransporte");
                }
            }
        }
        private long _iDTransporte;
	    [DataMember]
        public Nullable<double> Capacidad
        {
            get { return _capacidad; }
            set
            {
                // Nullable comparison is lifted: null against null counts as equal, and null
                // against a value counts as a change, so clearing a value is recorded.
                if (_capacidad != value)
                {
                    // The old value is captured before assignment so the tracker receives what the
                    // field held prior to this change.
                    ChangeTracker.RecordOriginalValue("Capacidad", _capacidad);
                    _capacidad = value;
                    OnPropertyChanged("Capacidad");
                }
            }
        }
        private Nullable<double> _capacidad;
	    [DataMember]
        public string Conductor
        {
            get { return _conductor; }
            set
            {
                if (_conductor != value)
                {
                    ChangeTracker.RecordOriginalValue("Conductor", _conductor);
                    _conductor = value;
                    OnPropertyChanged("Conductor");
                }
            }
        }
        private string _conductor;
	    [DataMember]
        public string Matricula
        {
            get { return _matricula; }
            set
            {
                if (_matricula != value)
                {
                    ChangeTracker.RecordOriginalValue("Matricula", _matricula);
                    _matricula = value;
                    OnPropertyChanged("Matricula");
                }
            }
        }
        private string _matricula;
	    [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                if (_tipo != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo", _tipo);
                    _tipo = value;
                    OnPropertyChanged("Tipo");
                }
            }
        }
        private int _tipo;
	    [DataMember]
        public long IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    // During deserialization the foreign key and the Proveedor reference can be
                    // set in either order, so the reference must not be cleared then.
                    if (!IsDeserializing)
                    {
                        // A loaded Proveedor whose key differs from the new foreign key is dropped
                        // so reference and key never disagree. For example, with
                        // Proveedor.IDProveedor = 3, setting IDProveedor to 7 nulls Proveedor;
                        // FixupProveedor then removes this entity from that provider's
                        // Transportes, and 7 is stored. Setting it to 3 keeps the reference.
                        if (Proveedor != null && Proveedor.IDProveedor != value)
                        {
                            Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private long _iDProveedor;
	    [DataMember]
        public Nullable<decimal> ImporteMaxAutorizado
        {
            get { return _importeMaxAutorizado; }
            set
            {
                if (_importeMaxAutorizado != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteMaxAutorizado", _importeMaxAutorizado);
                    _importeMaxAutorizado = value;
                    OnPropertyChanged("ImporteMaxAutorizado");
                }
            }
        }
        private Nullable<decimal> _importeMaxAutorizado;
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
                // For byte arrays, != compares references, so assigning a new array with identical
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

        /// <summary>
        /// Getter creates the collection lazily and hooks FixupHojasRuta, so items added through it
        /// get their back-reference and tracking records.
        /// </summary>
        [DataMember]
        public TrackableCollection<HojaRuta> HojasRuta
        {
            get
            {
                if (_hojasRuta == null)
                {
                    _hojasRuta = new TrackableCollection<HojaRuta>();
                    _hojasRuta.CollectionChanged += FixupHojasRuta;
                }
                return _hojasRuta;
            }
            set
            {
                if (!ReferenceEquals(_hojasRuta, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is in manual-set mode. Outside manual-set mode, replaced members
                    // would not be recorded as individual additions or removals.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one, so edits to a
                    // detached collection no longer reach this entity.
                    if (_hojasRuta != null)
                    {
                        _hojasRuta.CollectionChanged -= FixupHojasRuta;
                    }
                    _hojasRuta = value;
                    if (_hojasRuta != null)
                    {
                        _hojasRuta.CollectionChanged += FixupHojasRuta;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("HojasRuta");
                }
            }
        }
        private TrackableCollection<HojaRuta> _hojasRuta;

        /// <summary>
        /// Setting the provider also updates IDProveedor and the provider's Transportes through
        /// FixupProveedor.
        /// </summary>
        [DataMember]
        public Proveedor Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    // In manual-set mode the field is assigned alone: previousValue is null, and
                    // fixup and notification are both skipped.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _proveedor;
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        private Proveedor _proveedor;

        /// <summary>
        /// Same lazy creation, replacement guard and handler rewiring as HojasRuta, applied to
        /// Remito items with FixupRemitos.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> Remitos
        {
            get
            {
                if (_remitos == null)
                {
                    _remitos = new TrackableCollection<Remito>();
                    _remitos.CollectionChanged += FixupRemitos;
                }
                return _remitos;
            }
            set
            {
                if (!ReferenceEquals(_remitos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitos != null)
                    {
                        _remitos.CollectionChanged -= FixupRemitos;
                    }
                    _remitos = value;
                    if (_remitos != null)
                    {
                        _remitos.CollectionChanged += FixupRemitos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Remitos");
                }
            }
        }
        private TrackableCollection<Remito> _remitos;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// A change to a scalar marks the entity Modified, whether or not tracking is enabled.
        /// Added and Deleted are kept, so an unsaved entity stays an insert and a deleted one stays
        /// a delete. For example, Unchanged becomes Modified, while Added stays Added.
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
        /// Navigation changes only notify listeners and leave the state alone. They are recorded
        /// through original values and collection additions and removals instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through an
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
        /// The tracker is created on first access. Its ObjectStateChanging event is wired to this
        /// entity so that a move to Deleted clears navigations.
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
                // When a tracker is replaced, the handler is moved so that only the attached
                // tracker can trigger navigation clearing. Assigning null leaves none attached
                // until the getter next creates a fresh tracker.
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
            // Only the move to Deleted matters. Clearing navigations detaches this entity from its
            // provider and from its route sheets and delivery notes through the fixup methods.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Every other state change of the principal is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        /// <summary>
        /// Set only between the serializer's OnDeserializing and OnDeserialized callbacks. It is
        /// read by IDProveedor and by the three fixup methods.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before any data member is assigned, so fixup stays off while the object graph
            // is being rebuilt.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fixup resumes and tracking is turned on, so changes made after a round trip are
            // recorded. The serialized state itself is left as received.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Accessing the collection getters creates empty collections if none exist. Assigning null
        /// to Proveedor goes through its setter, so FixupProveedor removes this entity from the
        /// provider's Transportes and records the old provider.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            HojasRuta.Clear();
            Proveedor = null;
            Remitos.Clear();
        }

        #endregion
        #region Association Fixup
        
        /// <summary>
        /// Runs after _proveedor already holds the new value. It detaches from the old provider,
        /// attaches to the new one, syncs the foreign key, and records the change in the tracker.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removing from the old provider's collection first prevents this entity from being
            // listed under two providers.
            if (previousValue != null && previousValue.Transportes.Contains(this))
            {
                previousValue.Transportes.Remove(this);
            }

            if (Proveedor != null)
            {
                if (!Proveedor.Transportes.Contains(this))
                {
                    Proveedor.Transportes.Add(this);
                }
                // Because _proveedor is already assigned, the IDProveedor setter sees matching
                // keys and keeps the reference. Assigning null leaves IDProveedor unchanged.
                IDProveedor = Proveedor.IDProveedor;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original cancels the pending change. For example,
                // moving from A to B records A; moving back to A finds A stored and removes the
                // entry. Any other change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor") 
                    && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)                                    
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                // A newly referenced provider is put under tracking too, so its own changes are
                // captured.
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixup for HojasRuta changes, ignored during deserialization. It sets or clears each
        /// item's Transporte and records additions and removals while tracking is enabled.
        /// </summary>
        private void FixupHojasRuta(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HojaRuta item in e.NewItems)
                {
                    // The back-reference is set first, so each added item points here before its
                    // addition is recorded.
                    item.Transporte = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Untracked items start tracking before the addition is recorded, so later
                        // edits to them are captured too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HojasRuta", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (HojaRuta item in e.OldItems)
                {
                    // A removed item is cleared only if it still points here. If a route sheet was
                    // first added to another Transporte, its back-reference now names that one and
                    // is left intact.
                    if (ReferenceEquals(item.Transporte, this))
                    {
                        item.Transporte = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HojasRuta", item);
                    }
                }
            }
        }
        /// <summary>
        /// Same logic as FixupHojasRuta, applied to Remito items in the Remitos collection.
        /// </summary>
        private void FixupRemitos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    // Adding a Remito here reassigns its Transporte to this entity, whatever it
                    // pointed to before.
                    item.Transporte = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Remitos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    // The reference check keeps a Remito that has already moved to another
                    // Transporte attached there.
                    if (ReferenceEquals(item.Transporte, this))
                    {
                        item.Transporte = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Remitos", item);
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// A positive ID is cast unchecked to int, keeping its low 32 bits. For example, ID 42
        /// hashes to 42, and 4294967338 also hashes to 42. An ID of zero or below uses the
        /// reference-based hash, so the value differs before and after a positive ID is set.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int) ID;
            else
                return base.GetHashCode();
        }
    }
    
}
