/*
 * Links one stock movement to one physical unit through a composite key of IDMovimientoStock and
 * IDUnidadFisica, and carries a quantity plus creation and modification audit fields and a row
 * version. Scalar setters other than the keys record the old value in the ObjectChangeTracker and
 * then go through OnPropertyChanged, which moves the state to Modified. The two navigation setters
 * call their Fixup method. Fixup keeps the parent's inverse collection in step, copies the
 * parent's key into this entity and records the previous reference as an original value. While the
 * serializer is running, IsDeserializing suppresses fixup and reference clearing, and tracking is
 * switched on once it finishes. Equality and hashing use both key parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    #region Contextos

    /// <summary>
    /// IsReference = true makes the serializer preserve object identity, so the cycles between this
    /// entity and its parents' collections are written as references rather than recursed into.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [System.Runtime.Serialization.KnownType(typeof(MovimientoStock))]
    [System.Runtime.Serialization.KnownType(typeof(UnidadFisica))]
    public class MoviminetoStockUF : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        /// <summary>
        /// The key is composite, so this getter always throws; callers can test HasOnePropertyID,
        /// which is false here, before asking for ID or IDPropertyName.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public long ID
        {
            get
            {
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'MoviminetoStockUF' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }
        /// <summary>
        /// Gives the same answer as HasOnePropertyID, but at type level, so no instance is needed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID 
        {
            get { return false; }
        }
        public bool HasOnePropertyID
        {
            get { return false; }
        }
        public string IDPropertyName
        {
            get  
            {
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'MoviminetoStockUF' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
            }
        }
        #region Primitive Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDMovimientoStock
        {
            get { return _iDMovimientoStock; }
            set
            {
                // Assigning the current value is a no-op: it throws nothing, records nothing and
                // raises no notification.
                if (_iDMovimientoStock != value)
                {
                    // Key parts may change only on an untracked entity or one in the Added state.
                    // This allows the keys to be filled during deserialization, because tracking
                    // is only enabled afterwards in OnDeserializedMethod.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMovimientoStock' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Outside deserialization, a loaded parent whose key disagrees with the new
                    // value is detached. For example, if the parent has key 5 and 7 is assigned,
                    // the reference is set to null; that runs FixupMovimientoStock and removes
                    // this entity from the parent's UnidadesFisicas. The field is set only after
                    // that.
                    if (!IsDeserializing)
                    {
                        if (this.MovimientoStock != null && this.MovimientoStock.IDMovimientoStock != value)
                        {
                            this.MovimientoStock = null;
                        }
                    }
                    _iDMovimientoStock = value;
                    // OnPropertyChanged marks the entity Modified unless it is Added or Deleted.
                    OnPropertyChanged("IDMovimientoStock");
                }
            }
        }
        private long _iDMovimientoStock;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDUnidadFisica
        {
            get { return _iDUnidadFisica; }
            set
            {
                if (_iDUnidadFisica != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDUnidadFisica' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Same rule as for IDMovimientoStock: a loaded UnidadFisica with a different
                    // key is dropped so that the reference and the key never disagree.
                    if (!IsDeserializing)
                    {
                        if (this.UnidadFisica != null && this.UnidadFisica.IDUnidadFisica != value)
                        {
                            this.UnidadFisica = null;
                        }
                    }
                    _iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
        private long _iDUnidadFisica;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> CantidadUF
        {
            get { return _cantidadUF; }
            set
            {
                // Nullable comparison treats null to null as equal, so it does nothing, while null
                // to a number counts as a change.
                if (_cantidadUF != value)
                {
                    // The old value is recorded before the assignment so that the tracker sees the
                    // value being replaced.
                    ChangeTracker.RecordOriginalValue("CantidadUF", _cantidadUF);
                    _cantidadUF = value;
                    OnPropertyChanged("CantidadUF");
                }
            }
        }
        private Nullable<double> _cantidadUF;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with identical bytes
                // still counts as a change and records the old array.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MovimientoStock MovimientoStock
        {
            get { return _movimientoStock; }
            set
            {
                // Assigning the same instance does nothing; any other instance, or null, goes
                // through the full path below.
                if (!ReferenceEquals(_movimientoStock, value))
                {
                    // For a tracked entity that is not Added, a non-null parent must carry the
                    // same key this entity already has, because the relationship is identifying.
                    // Assigning null is always allowed, which ClearNavigationProperties relies on
                    // during delete.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDMovimientoStock != value.IDMovimientoStock)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // When ManualPropertySet is on, only the field changes: there is no fixup, no
                    // notification and no previous value.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _movimientoStock;
                    _movimientoStock = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before the notification, so listeners already see the updated
                        // inverse collection and key.
                        FixupMovimientoStock(previousValue);
                        OnNavigationPropertyChanged("MovimientoStock");
                    }
                }
            }
        }
        private MovimientoStock _movimientoStock;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnidadFisica UnidadFisica
        {
            get { return _unidadFisica; }
            set
            {
                if (!ReferenceEquals(_unidadFisica, value))
                {
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDUnidadFisica != value.IDUnidadFisica)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // Same scheme as MovimientoStock, with UnidadFisica's MoviminetosStock
                    // collection as the inverse side.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _unidadFisica;
                    _unidadFisica = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadFisica(previousValue);
                        OnNavigationPropertyChanged("UnidadFisica");
                    }
                }
            }
        }
        private UnidadFisica _unidadFisica;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted states are kept as they are; any other state becomes Modified, so a
        /// change to an Unchanged entity marks it for update.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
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
        /// Raises only the event. A reference change reaches the state indirectly, through the key
        /// setter that fixup calls and the original value it records.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// The event is implemented explicitly, so subscribers attach through the
        /// INotifyPropertyChanged interface.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access and hooked to
                // HandleObjectStateChanging, so a later move to Deleted clears the references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is moved from the old tracker to the new one so that only the
                // current tracker drives this entity. Assigning null leaves no tracker, and the
                // next get creates a fresh one.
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
            if (e.NewState == ObjectState.Deleted)
            {
                // Goes through the property setters, so fixup removes this entity from both
                // parents' collections when it is deleted.
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// Since the Entity is IObjectWithChangeTracker, we can let it track its own changes.  To do so
        /// we need to make sure that the ChangeTracker knows not to track changes during deserialization.  The
        /// current solution is to make sure the ChangeTracker knows it's being deserialized and
        /// by making sure the ChangeTracker gets turned back on when deserialization is complete.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before setting any member. From then on, key setters skip
        /// clearing references and both Fixup methods return at once.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        // When deserialization is complete, mark the ChangeTracker as tracking changes
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only after all members are set. From here on, changing a key
            // part on an entity that is not Added throws.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
            // The setters are used rather than the fields, so each parent's collection is updated
            // as well as the reference.
            this.MovimientoStock = null;
            this.UnidadFisica = null;
        }

        #endregion
    
        #region Association Fixup
    
        private void FixupMovimientoStock(MovimientoStock previousValue)
        {
            // Keys and references arrive separately from the stream, so relationship repair is
            // skipped until it ends.
            if (IsDeserializing)
            {
                return;
            }
        
            // Detaches from the old parent's collection, so an entity moved from parent A to
            // parent B is no longer listed under A.
            if (previousValue != null && previousValue.UnidadesFisicas.Contains(this))
            {
                previousValue.UnidadesFisicas.Remove(this);
            }
        
            if (MovimientoStock != null)
            {
                // The Contains check keeps a second assignment of the same parent from adding this
                // entity twice to its collection.
                if (!MovimientoStock.UnidadesFisicas.Contains(this))
                {
                    MovimientoStock.UnidadesFisicas.Add(this);
                }
        
                // The key follows the parent. For example, on an Added entity, assigning a
                // MovimientoStock with key 12 sets IDMovimientoStock to 12. On a tracked entity
                // that is not Added, the navigation setter has already required the keys to match,
                // so the key setter sees no change.
                IDMovimientoStock = MovimientoStock.IDMovimientoStock;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the reference first recorded as original drops the entry, so no
                // change is kept. For example, A to B records A as original, and B back to A finds
                // A and removes it. Otherwise the reference being replaced is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("MovimientoStock")
                    && (ChangeTracker.OriginalValues["MovimientoStock"] == MovimientoStock))
                {
                    ChangeTracker.OriginalValues.Remove("MovimientoStock");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MovimientoStock", previousValue);
                }
                // A parent reached from a tracked entity begins tracking too, so its later changes
                // are recorded.
                if (MovimientoStock != null && !MovimientoStock.ChangeTracker.ChangeTrackingEnabled)
                {
                    MovimientoStock.StartTracking();
                }
            }
        }
        private void FixupUnidadFisica(UnidadFisica previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // Mirrors FixupMovimientoStock, using UnidadFisica.MoviminetosStock and
            // IDUnidadFisica.
            if (previousValue != null && previousValue.MoviminetosStock.Contains(this))
            {
                previousValue.MoviminetosStock.Remove(this);
            }
        
            if (UnidadFisica != null)
            {
                if (!UnidadFisica.MoviminetosStock.Contains(this))
                {
                    UnidadFisica.MoviminetosStock.Add(this);
                }
        
                IDUnidadFisica = UnidadFisica.IDUnidadFisica;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same original-value bookkeeping as for MovimientoStock: returning to the first
                // recorded UnidadFisica removes the entry.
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

        #region Entities Overrides

        public override int GetHashCode()
        {
            // Combines both key parts, so instances that are equal under Equals hash alike.
            // Different pairs can still collide; for example, (5, 7) and (7, 5) both give 2, and
            // Equals tells them apart.
            return this.IDMovimientoStock.GetHashCode() ^ this.IDUnidadFisica.GetHashCode();
        }


        public void Validate()
        {
        }

        /// <summary>
        /// No unique keys beyond the composite key are declared. The method returns null rather
        /// than an empty list, so callers must handle null.
        /// </summary>
        public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        #endregion
        #region Metodos Estáticos/Extensibilidad

        public override bool Equals(object o)
        {
            // Objects of another type, and null, fail the as cast and compare unequal.
            MoviminetoStockUF movUF = o as MoviminetoStockUF;
            if(movUF == null)
                return false;
            // Two different instances with the same key pair are equal, whatever their quantity,
            // audit fields or references.
            return this.IDMovimientoStock == movUF.IDMovimientoStock && this.IDUnidadFisica == movUF.IDUnidadFisica;
        }

        #endregion
    }

    #endregion
}
