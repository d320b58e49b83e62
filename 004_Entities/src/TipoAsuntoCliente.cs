/*
 * Models a client matter type as a self-tracking, data-contract-serializable entity. Each scalar
 * setter records the old value in an ObjectChangeTracker, then raises PropertyChanged, and that
 * raise moves an unchanged entity to Modified. The AsuntosCliente collection is created lazily and
 * wired to FixupAsuntosCliente, which points each added or removed child's back-reference at this
 * entity or away from it. When the tracker reports a move to Deleted, the collection is cleared.
 * Deserialization hooks suspend that fixup while the graph is rebuilt and then switch tracking on.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(AsuntoCliente))]
    public partial class TipoAsuntoCliente: IObjectWithChangeTracker, INotifyPropertyChanged, ISTEntity, ISTAuditableEntity
    {
        /// <summary>
        /// Backs both ID and IDTipoAsuntoCliente. ID only reads it, so the key changes solely
        /// through IDTipoAsuntoCliente's guarded setter.
        /// </summary>
        private long _iDTipoAsuntoCliente;
        private string _nombre;
        private string _descripcion;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        /// <summary>
        /// Compared by reference in its setter, so assigning a new array with identical bytes still
        /// records an original value and raises a change.
        /// </summary>
        private byte[] _rowVersion;
        private bool _borrado;
        /// <summary>
        /// Stays null until AsuntosCliente is first read or assigned.
        /// </summary>
        private TrackableCollection<AsuntoCliente> _asuntosCliente;
    
        /// <summary>
        /// Builds a new list on every call, holding a single constraint over the Nombre selector.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint> {
                new UniqueConstraint<TipoAsuntoCliente>(null, x=> x.Nombre)};
        }
        
    
        #region Validations
        
        /// <summary>
        /// Reassigns Nombre through its own setter. If the value returned by TrimOrEmpty differs
        /// from the stored one, validating records the old name and can move the entity to
        /// Modified.
        /// </summary>
        public void Validate()
        {
    		Nombre = StringUtils.TrimOrEmpty(Nombre);
    		// A null or empty result rejects the entity with an exception naming the Nombre
    		// property.
    		if (string.IsNullOrEmpty(Nombre))
    			throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
    	}
    
    	#endregion
    
        #region Equals & GetHashCode
    
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// A positive key is cast to int, so ID 42 hashes to 42. An unsaved entity with ID 0 or
        /// below uses the reference hash instead, so the hash changes once a key is assigned. Don't
        /// keep unsaved instances in hash-based sets across a save.
        /// </summary>
        public override int GetHashCode()
        {
            // In an unchecked context a key above int.MaxValue wraps, for example 4294967297
            // hashes to 1.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        public override string ToString()
        {
            // Returns whatever Nombre holds, which can be null before Validate has run.
            return Nombre;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key. The empty private setter lets the member take part in the
        /// data contract while any value written to it is discarded; the key itself travels in
        /// IDTipoAsuntoCliente.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTipoAsuntoCliente; }
            private set { }
        }
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTipoAsuntoCliente"; }
        }
        /// <summary>
        /// Instance counterpart of StaticIDPropertyName, so code holding only an instance can find
        /// the key property's name.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTipoAsuntoCliente"; }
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
        /// Assigning the current value is a no-op and never throws. A different value is refused
        /// once tracking is on, unless the entity is still Added.
        /// </summary>
        [DataMember]
        public long IDTipoAsuntoCliente
        {
            get { return _iDTipoAsuntoCliente; }
            set
            {
                if (_iDTipoAsuntoCliente != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoAsuntoCliente' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoAsuntoCliente = value;
                    OnPropertyChanged("IDTipoAsuntoCliente");
                }
            }
        }
        /// <summary>
        /// Every scalar setter follows the same order: skip equal values, record the old value,
        /// assign, then notify. Recording after the assignment would store the new value as the
        /// original.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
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
        /// <summary>
        /// A freshly constructed instance holds DateTime.MinValue here until a caller sets it.
        /// </summary>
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
        [DataMember]
        public long? UsrModificacion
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
        [DataMember]
        public DateTime? FechaModificacion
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
        [DataMember]
        public double? Dato1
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
        [DataMember]
        public double? Dato2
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
        [DataMember]
        public double? Dato3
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
        /// <summary>
        /// Because the comparison is by reference, the same array instance mutated in place is not
        /// detected as a change.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The getter creates the collection on first access and subscribes the fixup handler, so
        /// adds and removals through it always keep the children's back-references in step.
        /// </summary>
        [DataMember]
        public TrackableCollection<AsuntoCliente> AsuntosCliente
        {
            get
            {
                if (_asuntosCliente == null)
                {
                    _asuntosCliente = new TrackableCollection<AsuntoCliente>();
                    _asuntosCliente.CollectionChanged += FixupAsuntosCliente;
                }
                return _asuntosCliente;
            }
            set
            {
                if (!ReferenceEquals(_asuntosCliente, value))
                {
                    // Swapping the whole collection is refused while tracking is on, unless the
                    // tracker's ManualPropertySet flag is raised.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    				if (_asuntosCliente != null)
                    {
                        // Detaches the old collection so later edits to it no longer touch this
                        // entity.
                        _asuntosCliente.CollectionChanged -= FixupAsuntosCliente;
                    }
                    _asuntosCliente = value;
                    if (_asuntosCliente != null)
                    {
                        _asuntosCliente.CollectionChanged += FixupAsuntosCliente;
                    }
                    // Raises no notification when the flag is set. OnNavigationPropertyChanged
                    // never touches the tracker state.
                    if (ChangeTracker.ManualPropertySet == false) OnNavigationPropertyChanged("AsuntosCliente");
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Unchanged becomes Modified. Added and Deleted are left alone, so a new entity stays an
        /// insert and a deleted one is not revived by a later property write.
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
        
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit implementation, so handlers can only subscribe through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        #region ChangeTracking
    
        /// <summary>
        /// Created on first access with the state-change handler attached, so code that never
        /// assigns a tracker still gets cleanup on delete.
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
            // Moves the state-change subscription to the incoming tracker, so a tracker supplied
            // by deserialization or by a caller still triggers the cleanup.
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
        /// Reacts only to a transition into Deleted and ignores every other state change.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Internal handler with no subscription in this class. Wherever it is attached, a source
        /// entity moving to Deleted marks this entity deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    	
    	/// <summary>
    	/// True only between the OnDeserializing and OnDeserialized callbacks.
    	/// </summary>
    	protected bool IsDeserializing { get; private set; }
    	
    	[OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Makes FixupAsuntosCliente return early while the serializer fills the collection, so
            // incoming children are neither re-pointed nor recorded as additions.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only after the whole object has been read, so the reconstructed
            // values are not themselves logged as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        protected virtual void ClearNavigationProperties()
        {
            // Empties the child collection; any removals it raises go through FixupAsuntosCliente.
            AsuntosCliente.Clear();
        }
        #endregion
        #region Association Fixup
        
        /// <summary>
        /// Children added to the collection are pointed at this entity. When this entity is
        /// tracked, each child is also made to track, and the addition is recorded under
        /// AsuntosCliente. Removed children are handled under the same tracking condition, with the
        /// removal recorded.
        /// </summary>
        private void FixupAsuntosCliente(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (AsuntoCliente item in e.NewItems)
                {
                    item.TipoAsuntoCliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Tracking is started only on children that are not already tracking, so
                        // an existing tracker on a child is left as it is.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (AsuntoCliente item in e.OldItems)
                {
                    // A child is detached only if it still points here. For example, if item X was
                    // already assigned to type B and is then removed from type A's collection, X
                    // keeps B.
                    if (ReferenceEquals(item.TipoAsuntoCliente, this))
                    {
                        item.TipoAsuntoCliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded even when the child's reference was left
                        // unchanged above.
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
        }	

        #endregion
    }
}
