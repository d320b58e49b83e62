/*
 * Defines an entity that links one CartonSKU to one UnidadFisica, keyed by the three values
 * IDCarton, IDSKUEmpresa and IDUnidadFisica. Every property setter reports through
 * OnPropertyChanged, which moves the ObjectChangeTracker state to Modified and raises
 * PropertyChanged. Key setters refuse changes once tracking is on, unless the entity is Added.
 * Navigation setters call the Fixup methods, which keep the principals' CartonSKUsUFs and
 * CartonsSKUs collections and the copied key values in step with the references. While
 * IsDeserializing is true, reference clearing and fixups are skipped; deletion clears both
 * references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;using MileLio.Commons.Interfaces;
namespace MileLio.Entities 
{
    [DataContract(IsReference=true)]
    [KnownType(typeof(CartonSKU))]
    [KnownType(typeof(UnidadFisica))]
    public partial class CartonSKUUF: IObjectWithChangeTracker, INotifyPropertyChanged,ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Always throws, because no single value identifies this entity. Callers must check
        /// HasOnePropertyID before reading ID or IDPropertyName.
        /// </summary>
        [IgnoreDataMember]
        public long ID
        {
            get
            {
                throw new global::MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'CartonSKUUF' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }
    
        /// <summary>
        /// This is the type-level form of HasOnePropertyID, so callers can learn that the key is
        /// composite without an instance.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID {            
            get             
            {                 
                return false;             
            }       
        }
        public bool HasOnePropertyID 
        {            
            get             
            {                 
                return false;             
            }       
        }
        /// <summary>
        /// Throws for the same reason as ID: there is no single key property name to return.
        /// </summary>
        public string IDPropertyName
        {
            get
            {
                throw new global::MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'CartonSKUUF' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
            }
        }
    
        /// <summary>
        /// This is one of the three key parts. It must equal UnidadFisica.IDUnidadFisica whenever
        /// that reference is set.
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
                if (_iDUnidadFisica != value)
                {
                    // Once tracking is enabled, a key may change only while the entity is Added. A
                    // tracked Unchanged or Modified row would otherwise point at a different
                    // database row.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDUnidadFisica' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
        
                    // A new key that no longer matches the loaded UnidadFisica drops that
                    // reference, so the key and the reference never disagree. This is skipped
                    // during deserialization because members can arrive in any order.
                    if (!IsDeserializing)
                    {
                        if (UnidadFisica != null && UnidadFisica.IDUnidadFisica != value)
                        {
                            UnidadFisica = null;
                        }
                    }
                    // Key setters record no original value, unlike the audit setters.
                    // OnPropertyChanged still marks the entity Modified when it is neither Added
                    // nor Deleted.
                    _iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
        private long _iDUnidadFisica;
    
        /// <summary>
        /// IDCarton and IDSKUEmpresa together must match the key of the CartonSKU reference, so a
        /// change to either one can drop that reference.
        /// </summary>
        [DataMember]
        public long IDCarton
        {
            get
            {
                return _iDCarton;
            }
            set
            {
                if (_iDCarton != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCarton' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
        
                    if (!IsDeserializing)
                    {
                        // Compares only IDCarton here. IDSKUEmpresa has its own setter that checks
                        // its part of the same reference.
                        if (CartonSKU != null && CartonSKU.IDCarton != value)
                        {
                            CartonSKU = null;
                        }
                    }
                    _iDCarton = value;
                    OnPropertyChanged("IDCarton");
                }
            }
        }
        private long _iDCarton;
    
        /// <summary>
        /// This is the second half of the CartonSKU key and the third part of this entity's own
        /// key.
        /// </summary>
        [DataMember]
        public long IDSKUEmpresa
        {
            get
            {
                return _iDSKUEmpresa;
            }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSKUEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
        
                    if (!IsDeserializing)
                    {
                        if (CartonSKU != null && CartonSKU.IDSKUEmpresa != value)
                        {
                            CartonSKU = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        /// <summary>
        /// The old value is recorded before the overwrite, so the tracker keeps the value from
        /// before the change. OnPropertyChanged then marks the entity Modified.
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
        private long _usrCreacion;
    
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
        private DateTime _fechaCreacion;
    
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
        private Nullable<long> _usrModificacion;
    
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
        private Nullable<DateTime> _fechaModificacion;
    
        /// <summary>
        /// The != check compares array references, so assigning a new array with the same bytes
        /// still counts as a change.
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
    
        /// <summary>
        /// This reference is the principal for IDCarton and IDSKUEmpresa. Assigning it copies both
        /// values into this entity through FixupCartonSKU.
        /// </summary>
        [DataMember]
        public CartonSKU CartonSKU
        {
            get
            {
                return _cartonSKU;
            }
            set
            {
                if (!ReferenceEquals(_cartonSKU, value))
                {
                    // For a tracked entity that is not Added, a non-null value must have the same
                    // IDCarton and IDSKUEmpresa already held here. Only the object instance may
                    // change, not the key. Null is always accepted.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added
                        && value != null)
                    {
                        if (IDCarton != value.IDCarton || IDSKUEmpresa != value.IDSKUEmpresa)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // With ManualPropertySet the field is swapped only: no previous value is kept,
                    // and no fixup or notification runs.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cartonSKU;
                    _cartonSKU = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners see the collections
                        // and key values already updated.
                        FixupCartonSKU(previousValue);
                        OnNavigationPropertyChanged("CartonSKU");
                    }
                }
            }
        }
        private CartonSKU _cartonSKU;
    
        /// <summary>
        /// This reference is the principal for IDUnidadFisica. FixupUnidadFisica copies its key and
        /// keeps its CartonsSKUs collection in step.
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
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added
                        && value != null)
                    {
                        // Same rule as CartonSKU, but only one key value has to match.
                        if (IDUnidadFisica != value.IDUnidadFisica)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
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
    
        #region ObjectState Management
    
        /// <summary>
        /// An Added or Deleted entity keeps its state. Any other state becomes Modified on each
        /// property change.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state alone. Reference changes are
        /// recorded by the Fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #endregion
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// The event is exposed only through the explicit INotifyPropertyChanged implementation, so
        /// subscribers must go through that interface.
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
        /// Created on first read and subscribed to HandleObjectStateChanging. Every setter that
        /// touches ChangeTracker therefore works even before a tracker is assigned.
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
            // Moves the state-change subscription from the old tracker to the new one, so deletion
            // handling follows whichever tracker is current.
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
        /// On a change to Deleted, both references are set to null. Their fixups then remove this
        /// entity from the principals' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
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

        #endregion

        #region Serialization Methods
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Tracking is switched on after all members are restored. Changes made after
        /// deserialization are then checked and recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Each assignment goes through the navigation setters, so the fixups and notifications run
        /// for both.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CartonSKU = null;
            UnidadFisica = null;
        }
    
        /// <summary>
        /// Moves this entity from the previous CartonSKU's CartonSKUsUFs to the new one's, copies
        /// the key values, and updates the recorded original reference.
        /// </summary>
        private void FixupCartonSKU(CartonSKU previousValue)
        {
            // During deserialization the collections and keys are restored as stored, so no fixup
            // is applied.
            if (IsDeserializing)
            {
                return;
            }
                    
            // The Contains checks keep the collection free of duplicates and avoid removing an
            // item that is not present.
            if (previousValue != null && previousValue.CartonSKUsUFs.Contains(this))
            {
                previousValue.CartonSKUsUFs.Remove(this);
            }
    
            if (CartonSKU != null)
            {
                if (!CartonSKU.CartonSKUsUFs.Contains(this))
                {
                    CartonSKU.CartonSKUsUFs.Add(this);
                }
                // Example: an Added entity with IDCarton 0 and IDSKUEmpresa 0 is given a CartonSKU
                // with IDCarton 7 and IDSKUEmpresa 3. IDCarton becomes 7, and its setter keeps the
                // reference because CartonSKU.IDCarton is 7. IDSKUEmpresa then becomes 3 in the
                // same way.
                IDCarton = CartonSKU.IDCarton;
                IDSKUEmpresa = CartonSKU.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the entity has been set back
                // to it and the entry is dropped. Otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("CartonSKU")
                    && ChangeTracker.OriginalValues["CartonSKU"] == CartonSKU)
                {
                    ChangeTracker.OriginalValues.Remove("CartonSKU");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CartonSKU", previousValue);
                }
                // A principal that is not yet tracked is started with StartTracking, so later
                // changes on it are recorded too.
                if (CartonSKU != null && !CartonSKU.ChangeTracker.ChangeTrackingEnabled)
                {
                    CartonSKU.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCartonSKU, using UnidadFisica's CartonsSKUs collection and the single
        /// key IDUnidadFisica.
        /// </summary>
        private void FixupUnidadFisica(UnidadFisica previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
                    
            if (previousValue != null && previousValue.CartonsSKUs.Contains(this))
            {
                previousValue.CartonsSKUs.Remove(this);
            }
    
            if (UnidadFisica != null)
            {
                if (!UnidadFisica.CartonsSKUs.Contains(this))
                {
                    UnidadFisica.CartonsSKUs.Add(this);
                }
                // Copying the key passes the IDUnidadFisica setter's match check, so the reference
                // just assigned stays in place.
                IDUnidadFisica = UnidadFisica.IDUnidadFisica;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadFisica")
                    && ChangeTracker.OriginalValues["UnidadFisica"] == UnidadFisica)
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

        #region Entity Overrides

        /// <summary>
        /// Combines the three key parts with the multiplier 397, wrapping on overflow. Example:
        /// IDCarton 1, IDSKUEmpresa 2, IDUnidadFisica 3 gives (397 ^ 2) = 399, 399 * 397 = 158403,
        /// and 158403 ^ 3 = 158400.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked { return (((IDCarton.GetHashCode() * 397) ^ IDSKUEmpresa.GetHashCode()) * 397) ^ IDUnidadFisica.GetHashCode(); }
        }

        /// <summary>
        /// Equal when all three key parts match, the same values GetHashCode uses. Null or any
        /// other type gives false.
        /// </summary>
        public override bool Equals(object o)
        {
          
            CartonSKUUF cSKUUF = o as CartonSKUUF;
            if (cSKUUF == null)
                return false;

            return this.IDCarton == cSKUUF.IDCarton && this.IDSKUEmpresa == cSKUUF.IDSKUEmpresa && this.IDUnidadFisica == cSKUUF.IDUnidadFisica ;
        }

        #endregion
    }
}
