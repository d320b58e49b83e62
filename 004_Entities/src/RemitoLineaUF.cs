/*
 * Defines a serializable, self-tracking entity that links one RemitoLinea to one UnidadFisica and
 * is keyed by IDRemitoLinea. Each scalar setter passes the old value to the ChangeTracker and then
 * calls OnPropertyChanged, which marks the entity Modified and raises PropertyChanged. Each
 * navigation setter stores the new reference and calls a Fixup method. The fixup updates the other
 * side, copies the related key into the foreign-key property, and records or clears the original
 * navigation value. The IsDeserializing flag is raised by the serialization callbacks and
 * suppresses fixups and reference clearing while the serializer fills the object; tracking is
 * switched on when it finishes.
 */
namespace MileLio.Entities
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using MileLio.Commons.Interfaces;
    
    [KnownType(typeof (MileLio.Entities.RemitoLinea))]
    [KnownType(typeof (MileLio.Entities.UnidadFisica))]
    [DataContract(IsReference=true)]
    public partial class RemitoLineaUF : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Exposes the IDRemitoLinea value under a generic name. The empty private setter gives the
        /// data contract a settable member, but any value assigned to it is discarded.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDRemitoLinea;
            }
            private set { }
        }
        /// <summary>
        /// Static form of the key name, usable without an instance; IDPropertyName below returns
        /// the same string.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDRemitoLinea";
            }
        }
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDRemitoLinea";
            }
            private set { }
        }
        /// <summary>
        /// Both HasOnePropertyID members report that the key is the single property IDRemitoLinea,
        /// not a composite.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        private long _iDRemitoLinea;
        [DataMember]
        public long IDRemitoLinea
        {
            get
            {
                return _iDRemitoLinea;
            }
            set
            {
                // The key is not passed to RecordOriginalValue, unlike the other scalars.
                if (_iDRemitoLinea != value)
                {
                    // Key changes are rejected once tracking is on unless the entity is Added.
                    // While tracking is off, any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDRemitoLinea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (IsDeserializing == false)
                    {
                        // Keeps the navigation and the key consistent. For example, with
                        // RemitoLinea holding key 5, setting 7 drops the reference, and that null
                        // assignment runs FixupRemitoLinea. This check is skipped during
                        // deserialization, while both members are being filled independently.
                        if (this.RemitoLinea != null && this.RemitoLinea.IDRemitoLinea != value)
                        {
                            this.RemitoLinea = null;
                        }
                    }
                    this._iDRemitoLinea = value;
                    OnPropertyChanged("IDRemitoLinea");
                }
            }
        }

        private long _iDUnidadFisica;
        [DataMember]
        public long IDUnidadFisica
        {
            get
            {
                return _iDUnidadFisica;
            }
            set
            {
                if (_iDUnidadFisica != value)
                {
                    // The value passed is the one before the assignment below.
                    ChangeTracker.RecordOriginalValue("IDUnidadFisica", _iDUnidadFisica);
                    if (IsDeserializing == false)
                    {
                        // Same consistency rule as IDRemitoLinea: a UnidadFisica with a different
                        // key is detached. FixupUnidadFisica then removes this entity from that
                        // object's RemitosLineas.
                        if (this.UnidadFisica != null && this.UnidadFisica.IDUnidadFisica != value)
                        {
                            this.UnidadFisica = null;
                        }
                    }
                    this._iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }

        private bool _enviada;
        [DataMember]
        public bool Enviada
        {
            get
            {
                return _enviada;
            }
            set
            {
                if (_enviada != value)
                {
                    ChangeTracker.RecordOriginalValue("Enviada", _enviada);
                    this._enviada = value;
                    OnPropertyChanged("Enviada");
                }
            }
        }

        private bool _recibida;
        [DataMember]
        public bool Recibida
        {
            get
            {
                return _recibida;
            }
            set
            {
                if (_recibida != value)
                {
                    ChangeTracker.RecordOriginalValue("Recibida", _recibida);
                    this._recibida = value;
                    OnPropertyChanged("Recibida");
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
                    this._usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }

        private System.DateTime _fechaCreacion;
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
                    this._fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        /// <summary>
        /// Nullable, so the lifted != treats null-to-null as unchanged and null-to-value as a
        /// change.
        /// </summary>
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
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    this._usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

        private Nullable<System.DateTime> _fechaModificacion;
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
                    this._fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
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
                // The comparison is by array reference, so assigning a different array with
                // identical bytes still records an original value and marks the entity Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    this._rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

        private RemitoLinea _remitoLinea;
        [DataMember]
        public RemitoLinea RemitoLinea
        {
            get
            {
                return _remitoLinea;
            }
            set
            {
                // Reference comparison: assigning the same instance again does nothing, while a
                // different instance with an equal key still goes through fixup.
                if (!ReferenceEquals(_remitoLinea, value))
                {
                    // Null is never rejected by this check. Example: with IDRemitoLinea 5 in the
                    // Unchanged state, assigning a RemitoLinea whose key is 7 throws, while one
                    // whose key is 5 is accepted.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity whose key equals this entity's foreign key.
                        if (this.IDRemitoLinea != value.IDRemitoLinea)
                        {
                            throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    RemitoLinea oldValue = null;
                    // When ManualPropertySet is true, only the field changes. No fixup, no
                    // original value and no event follow.
                    if (!ChangeTracker.ManualPropertySet) oldValue = _remitoLinea;
                    _remitoLinea = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRemitoLinea(oldValue);
                        OnNavigationPropertyChanged("RemitoLinea");
                    }
                }
            }
        }

        private UnidadFisica _unidadFisica;
        [DataMember]
        public UnidadFisica UnidadFisica
        {
            get
            {
                return _unidadFisica;
            }
            set
            {
                // There is no key check here, unlike RemitoLinea, so any UnidadFisica may be
                // assigned in any state.
                if (!ReferenceEquals(_unidadFisica, value))
                {
                    UnidadFisica oldValue = null;
                    if (!ChangeTracker.ManualPropertySet) oldValue = _unidadFisica;
                    _unidadFisica = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadFisica(oldValue);
                        OnNavigationPropertyChanged("UnidadFisica");
                    }
                }
            }
        }

        /// <summary>
        /// Called by every scalar setter after its field changes. Added and Deleted are left as
        /// they are, and any other state becomes Modified before listeners are notified.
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
        /// Raises the event without changing the state; the fixup methods record navigation changes
        /// instead.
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
        /// Private backing event for the explicit interface implementation, so handlers can only
        /// subscribe through an INotifyPropertyChanged reference.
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

        #region ChangeTracking
    
        /// <summary>
        /// Setting both references to null runs each fixup unless ManualPropertySet is true. This
        /// detaches the entity from the parent's RemitoLineaUnidadFisica slot and from the
        /// UnidadFisica's RemitosLineas.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.RemitoLinea = null;
            this.UnidadFisica = null;
        }

    	/// <summary>
    	/// Created lazily on first read and subscribed to HandleObjectStateChanging. Replacing it,
    	/// including through deserialization, moves the subscription from the old tracker to the
    	/// new one, so only the current tracker's state changes reach this entity.
    	/// </summary>
    	[DataMember]
    	public ObjectChangeTracker ChangeTracker { get { if (_changeTracker == null) { _changeTracker = new ObjectChangeTracker(); _changeTracker.ObjectStateChanging += HandleObjectStateChanging; } return _changeTracker; } set { if (_changeTracker != null) { _changeTracker.ObjectStateChanging -= HandleObjectStateChanging; } _changeTracker = value; if (_changeTracker != null) { _changeTracker.ObjectStateChanging += HandleObjectStateChanging; } } }
    	private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// When the state is about to become Deleted, clearing the navigations unlinks this entity
        /// from its related objects through the fixups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the signature of an ObjectStateChanging handler. When the observed object's new
        /// state is Deleted, this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between the two serialization callbacks below. The key setters and both fixups read
        /// it to skip relationship work while members are filled in arbitrary order.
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
            // Tracking is switched on after every deserialization, so later edits are recorded
            // regardless of the tracker's serialized setting.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void FixupRemitoLinea(RemitoLinea previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The old parent's slot is cleared only while it still refers to this entity, so a
            // link it has since made to another instance is kept.
            if (previousValue != null && ReferenceEquals(previousValue.RemitoLineaUnidadFisica, this))
            {
                previousValue.RemitoLineaUnidadFisica = null;
            }
    
            if (RemitoLinea != null)
            {
                RemitoLinea.RemitoLineaUnidadFisica = this;
                // Goes through the IDRemitoLinea setter, which does nothing when the keys already
                // match. In the case where that setter would throw, the RemitoLinea setter has
                // already required equal keys.
                IDRemitoLinea = RemitoLinea.IDRemitoLinea;
            }
    
            // If the current reference equals the recorded original, the navigation is back where
            // it started and the entry is dropped; otherwise the previous value is recorded.
            // Example: A to B records A; B back to A finds A and removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RemitoLinea")
                    && (ChangeTracker.OriginalValues["RemitoLinea"] == RemitoLinea))
                {
                    ChangeTracker.OriginalValues.Remove("RemitoLinea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RemitoLinea", previousValue);
                }
                // A newly attached parent that is not yet tracked is made to start tracking, so
                // later changes to it are recorded as well.
                if (RemitoLinea != null && !RemitoLinea.ChangeTracker.ChangeTrackingEnabled)
                {
                    RemitoLinea.StartTracking();
                }
            }
        }
    
        private void FixupUnidadFisica(UnidadFisica previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks avoid removing an absent entry here and adding a duplicate
            // below.
            if (previousValue != null && previousValue.RemitosLineas.Contains(this))
            {
                previousValue.RemitosLineas.Remove(this);
            }
    
            if (UnidadFisica != null)
            {
                if (!UnidadFisica.RemitosLineas.Contains(this))
                {
                    UnidadFisica.RemitosLineas.Add(this);
                }
                // The IDUnidadFisica setter ignores equal keys. Otherwise it records the old key
                // and marks this entity Modified; it keeps the reference, because the keys now
                // match.
                IDUnidadFisica = UnidadFisica.IDUnidadFisica;
            }
    
            // Same original-value bookkeeping as FixupRemitoLinea, keyed by "UnidadFisica".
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

        public override int GetHashCode()
        {
            // A positive key is used as the hash, so instances with the same stored key hash
            // alike. A key of 0 or less falls back to the object's default hash, which means the
            // hash changes once a positive key is assigned.
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
        }
    	#endregion

    }
}
